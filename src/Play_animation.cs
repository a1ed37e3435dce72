using UnityEngine;

/// <summary>
/// Plays the menu panel animations requested through the static tk2dButton flags, clearing each
/// flag so a request plays once.
/// </summary>
public class Play_animation : MonoBehaviour 
{
	public GameObject Base,arrow;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if(tk2dButton.animation_up)
        {
            Base.animation.Play("UP_anim");
            tk2dButton.animation_up = false;
        }


        if (tk2dButton.animation_down)
        {
            Base.animation.Play("Down_anim");
            tk2dButton.animation_down = false;
        }
	}
}
