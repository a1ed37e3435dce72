using UnityEngine;


public class Auto_scroll : MonoBehaviour {
	public GameObject content;
	public static bool is_content_position = true;
	
	// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{

	    if(is_content_position){
		transform.Translate(Vector3.up * (Time.deltaTime), Space.World);
		// The flag is static, so once past 63.74 scrolling stays stopped for every instance.
		if(content.transform.localPosition.y > 63.74f){
		    is_content_position = false;
		}
	    }
		 
    }
}
