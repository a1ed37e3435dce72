/*
 * Slides a panel between four horizontal pages, easing its local x toward pos[counter - 1] for the
 * current page counter from 1 to 4. Update resets to page 1 when the static activation flag is
 * set, then steps pages from the static tk2dButton click flags and sets the arrow buttons for the
 * end pages. It then picks a page from the static isRight1 and isLeft1 requests by thresholds on
 * x, and finally eases toward the target.
 */
using UnityEngine;

public class SnapToCenter1 : MonoBehaviour 
{
	public static bool isRight1=false;
	public static bool isLeft1=false;
	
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
	/// Starts true, so the first Update places the panel at (0, -0.8811951, -0.1000004) on page 1;
	/// setting it true again repeats that on the next frame.
	/// </summary>
	public static bool is_mode_screen_activated=true;
	
	public int counter=1;
	// Use this for initialization
	void Start () 
	{
			CurrentPosition=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
			if(is_mode_screen_activated)
			{
			    is_mode_screen_activated=false;
			    
			
			    transform.localPosition= new Vector3(0.0f,-0.8811951f,-0.1000004f);
			    counter=1;
			}
			
			// Sequential checks: advancing counter clears the flag before the next check reads it,
			// so one click moves at most one page.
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
			
			if(counter==3)
			{
				if(tk2dButton.right_button_clicked==true)
				{
				    counter=4;
				    tk2dButton.right_button_clicked=false;
				}
			}
			
			
			
			// Right button shows sprite 11 and is disabled on page 4, otherwise sprite 10 and
			// enabled; the left button below mirrors this on page 1.
			if(counter==4)
			{
					right_button.GetComponent<tk2dSprite>().spriteId=11;
					right_button.GetComponent<tk2dButton>().enabled=false;
			}
			else
			{
					right_button.GetComponent<tk2dSprite>().spriteId=10;
					right_button.GetComponent<tk2dButton>().enabled=true;
			}
				
			if(counter==4)
			{
				if(tk2dButton.left_button_clicked==true)
				{
				    counter=3;
				    tk2dButton.left_button_clicked=false;
				}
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
						
			
			if(isRight1==true)
			{
			    isRight1=false;
			   
			    // The farthest threshold passed wins because later tests override earlier ones: x
			    // = -25 sets 2, then 3, and stays 3.
			    if(transform.localPosition.x>-0.8419694f)
			    {
			    	counter=1;
			    }
			   
			    if(transform.localPosition.x<-5.9f)
			    { 
			    	counter=2;
			    }
			   
			    if(transform.localPosition.x<-20.53f)
			    {
			    	counter=3;
			    }
			    
			    if(transform.localPosition.x<-36.03f)
			    { 
			    	counter=4;
			    }			    
			}
			
			if(isLeft1==true)
			{
				isLeft1=false;
			    
			    // These tests read transform.position, the world x, while the right branch reads
			    // local x. They cascade within one request: from page 4 at x = -30, the tests
			    // against -42.29 and -32.84 pass, giving 3 then 2, and the test against -14.05
			    // fails, ending on page 2.
			    if(counter==4)
			    {
			    	if(transform.position.x>-42.29f)
			    	{
			    		counter=3;
			    	}
			    }
			    
			    if(counter==3)
			    {
			    	if(transform.position.x>-32.84f)
			    	{
			    		counter=2;
			    	}
			    }
			    
			    if(counter==2)
			    {
			    	if(transform.position.x>-14.05f)
			    	{
			    		counter=1;
			    	}
			    }
			}
			
			// Eases x by the fraction Time.deltaTime * dampingValue of the remaining gap each
			// frame; y and z are kept, and pos needs entries 0 to 3.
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
			
			if(counter==4)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[3],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
	}
}
