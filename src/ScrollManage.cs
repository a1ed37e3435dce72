using UnityEngine;

public class ScrollManage : MonoBehaviour 
{
	/// <summary>
	/// Object whose position is set once at start.
	/// </summary>
	public GameObject content;
	// Use this for initialization
	void Start ()
    {
		content.transform.position = new Vector3(content.transform.position.x,content.transform.position.y,content.transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
