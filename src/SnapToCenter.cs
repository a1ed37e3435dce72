/*
 * Slides a panel between four horizontal pages by easing its local x toward pos[counter - 1],
 * where counter is the current page from 1 to 4. Each Update runs in a fixed order: an optional
 * reset to page 1, page steps from the static tk2dButton click flags, arrow-button state for the
 * end pages, page choice from the static isRight and isLeft requests using the current x, and
 * finally the Lerp. Every static flag is cleared once handled, so each request acts on a single
 * frame.
 */
using UnityEngine;

public class SnapToCenter : MonoBehaviour 
{
	
	public static bool isRight=false;
	public static bool isLeft=false;
	
	public float dampingValue;
	
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	
	/// <summary>
	/// Target local x per page, indexed by counter - 1, so pages 1 to 4 need entries 0 to 3.
	/// </summary>
	public float[] pos;
	
	public static int CurrentPosition=0;
	
	public GameObject right_button;
	public GameObject left_button;
	
	/// <summary>
	/// Starts true, so the first Update puts the panel at (0, 0, -0.9) on page 1; setting it true
	/// again repeats that reset on the next frame.
	/// </summary>
	public static bool is_store_screen_activated=true;
	
	public int counter=1;
	// Use this for initialization
	void Start () 
	{
			CurrentPosition=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
			if(is_store_screen_activated)
			{
			    is_store_screen_activated=false;
			    
			
			    transform.localPosition= new Vector3(0,0,-0.9f);
			    counter=1;
			}
			
			// These checks run in sequence, so once one advances counter and clears the flag, the
			// next check sees false; a click moves at most one page.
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
			
			
			
			// On the last page the right button gets sprite 11 and is disabled, otherwise sprite
			// 10 and enabled; the left button below does the same on page 1 with sprites 3 and 2.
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
						
			
			if(isRight==true)
			{
			    isRight=false;
			    Debug.Log("right");
			   
			    // Later tests override earlier ones, so the farthest threshold passed wins: x =
			    // -20 sets 2, then 3, and stays 3. Between -0.84 and -3.8 the page is left
			    // unchanged.
			    if(transform.localPosition.x>-0.8419694f)
			    {
			    	counter=1;
			    }
			   
			    if(transform.localPosition.x<-3.8f)
			    { 
			    	counter=2;
			    }
			   
			    if(transform.localPosition.x<-16.41f)
			    {
			    	counter=3;
			    }
			    
			    if(transform.localPosition.x<-30.41f)
			    { 
			    	counter=4;
			    }
			}
			
			if(isLeft==true)
			{
				Debug.Log("left");
			   
				isLeft=false;
			    Debug.Log("right");
			    
			    // These run as a cascade, so one request can step back several pages: from page 4
			    // at x = -20, the test against -38.72 gives 3, the test against -25.2 gives 2, and
			    // the test against -12.6 fails, ending on page 2.
			    if(counter==4)
			    {
			    	if(transform.localPosition.x>-38.72f)
			    	{
			    		counter=3;
			    	}
			    }
			    
			    if(counter==3)
			    {
			    	if(transform.localPosition.x>-25.2f)
			    	{
			    		counter=2;
			    	}
			    }
			    
			    if(counter==2)
			    {
			    	if(transform.localPosition.x>-12.6f)
			    	{
			    		counter=1;
			    	}
			    }
			}
			
			// Moves the fraction Time.deltaTime * dampingValue of the remaining distance each
			// frame, for example 0.02 * 5 = 0.1, so x slows as it nears the target; a product of 1
			// or more jumps straight there because Lerp clamps. Only x changes.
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
			
			if(counter==5)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[4],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
			
			if(counter==6)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[5],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
			
			if(counter==7)
			{
				transform.localPosition=Vector3.Lerp(transform.localPosition,new Vector3(pos[6],transform.localPosition.y,transform.localPosition.z),Time.deltaTime*dampingValue);
			}
	}
}
