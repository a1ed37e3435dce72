/*
 * Slides a panel between three horizontal pages, easing its local x toward pos[counter - 1] for
 * the current page counter from 1 to 3. Update resets to page 1 when the static activation flag is
 * set, then steps pages from the static tk2dButton click flags and sets the arrow buttons for the
 * end pages. It then picks a page from the static isRight2 and isLeft2 requests by thresholds on
 * local x, and finally eases toward the target.
 */
using UnityEngine;

public class SnapToCenter2 : MonoBehaviour 
{
	
	public static bool isRight2=false;
	public static bool isLeft2=false;
	
	public float dampingValue;
	
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	
	public float[] pos;
	
	public static int CurrentPosition=0;
	
	public GameObject right_button;
	public GameObject left_button;
	
	/// <summary>
	/// Starts true, so the first Update places the panel at (0, 0, -0.9) on page 1; setting it true
	/// again repeats that on the next frame.
	/// </summary>
	public static bool is_coin_screen_activated=true;
	
	public int counter=1;
	// Use this for initialization
	void Start () 
	{
			CurrentPosition=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
			if(is_coin_screen_activated)
			{
			    transform.localPosition= new Vector3(0,0,-0.9f);
			    counter=1;
			    is_coin_screen_activated=false;
			}
			
			// Only two right steps exist here, so page 3 is the end; the sequential checks mean
			// one click moves at most one page.
			if(counter==1)
			{
				if(tk2dButton.right_button_clicked==true)
				{
				    counter=2;
				    tk2dButton.right_button_clicked=false;
				}
			}
			
			if(counter==2)
			{
				if(tk2dButton.right_button_clicked==true)
				{
				    counter=3;
				    tk2dButton.right_button_clicked=false;
				}
			}
			
			// On page 3 the right button shows sprite 11 and is disabled, otherwise sprite 10 and
			// enabled; the left button mirrors this on page 1 with sprites 3 and 2.
			if(counter==3)
			{
				right_button.GetComponent<tk2dSprite>().spriteId=11;
				right_button.GetComponent<tk2dButton>().enabled=false;
			}
			else
			{
				right_button.GetComponent<tk2dSprite>().spriteId=10;
				right_button.GetComponent<tk2dButton>().enabled=true;
			}
				
			if(counter==3)
			{
				if(tk2dButton.left_button_clicked==true)
				{
				    counter=2;
				    tk2dButton.left_button_clicked=false;
				}
			}
			
			if(counter==2)
			{
				if(tk2dButton.left_button_clicked==true)
				{
				    counter=1;
				    tk2dButton.left_button_clicked=false;
				}
			}
			
			if(counter==1)
			{
				left_button.GetComponent<tk2dSprite>().spriteId=3;
				left_button.GetComponent<tk2dButton>().enabled=false;
			}
			else
			{
				left_button.GetComponent<tk2dSprite>().spriteId=2;
				left_button.GetComponent<tk2dButton>().enabled=true;
			}

			if(isRight2==true)
			{
			    isRight2=false;
			    Debug.Log("right");
			   
			    // The farthest threshold passed wins: x = -10 fails the -0.84 test, passes the
			    // -5.39 test for page 2 and fails the -18.1 test, ending on 2.
			    if(transform.localPosition.x>-0.8419694f)
			    {
			    	counter=1;
			    }
			   
			    if(transform.localPosition.x<-5.387569f)
			    { 
			    	counter=2;
			    }
			   
			    if(transform.localPosition.x<-18.1)
			    {
			    	counter=3;
			    }
			}
			
			if(isLeft2==true)
			{
			    isLeft2=false;
			    Debug.Log("left counter test "+counter);
			  
			    // The checks cascade, so from page 3 at x = -5 one request passes the tests
			    // against -32.84 and -14.05 and lands on page 1; at x = -20 it stops on 2.
			    if(counter==3)
			    {
			    	if(transform.localPosition.x>-32.84f)
			    	{
			    		counter=2;
			    		Debug.Log("left counter "+counter);
			    	}
			    }
			    
			    if(counter==2)
			    {
			    	Debug.Log("left counter "+counter+" pos "+transform.position.x);
			    	if(transform.localPosition.x>-14.05f)
			    	{
			    		counter=1;
			    	}
			    }
			}
			
			// Eases x by Time.deltaTime * dampingValue of the remaining gap each frame, clamped by
			// Lerp at 1; pos needs entries 0 to 2.
			if(counter==1)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[0],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
			
			if(counter==2)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[1],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
			
			if(counter==3)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[2],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
	}
}
