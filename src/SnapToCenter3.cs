/*
 * A Unity component that pages a horizontal strip between four stops, keeping the current page in
 * the static counter (1 to 4). Each frame it consumes click flags set on tk2dButton to step the
 * page, swaps the arrow sprites and disables whichever arrow sits at an end, turns swipe flags
 * into a page chosen from the strip's x position, then eases localPosition.x toward that page's
 * entry in pos. The static fields are shared by every instance.
 */
using UnityEngine;


public class SnapToCenter3 : MonoBehaviour {
	public static int counter = 1;
	public static bool isRight3;
	public static bool isLeft3;
	public float dampingValue;
	public float XPos1;
	public float XPos2;
	public float XPos3;
	public float XPos4;
	public float[] pos;
	public static int CurrentPosition;
	/// <summary>
	/// While true, the next frame puts the strip at the origin with z -0.9 and resets to page 1,
	/// then clears the flag.
	/// </summary>
	public static bool is_achievement_screen_activated = true;
	public GameObject right_button;
	public GameObject left_button;
	void Start()
	{
		CurrentPosition = 1;
	}
	void Update () {

		if (is_achievement_screen_activated == true)
		{
			is_achievement_screen_activated = false;
			gameObject.transform.localPosition = new Vector3(0f, 0f, -0.9f);
			counter = 1;
		}
		
		// Each check clears the flag, so one click moves at most one page even though the checks
		// run in sequence; e.g. counter 1 becomes 2, and the check for 2 then sees false.
		if (counter == 1 && tk2dButton.right_button_clicked == true)
		{
			counter = 2;
			tk2dButton.right_button_clicked = false;
		}
		
		if (counter == 2 && tk2dButton.right_button_clicked == true)
		{
			counter = 3;
			tk2dButton.right_button_clicked = false;
		}

		if (counter == 3 && tk2dButton.right_button_clicked == true)
		{
			counter = 4;
			tk2dButton.right_button_clicked = false;
		}

		if (counter == 4)
		{
			right_button.GetComponent<tk2dSprite>().spriteId = 11;
			right_button.GetComponent<tk2dButton>().enabled = false;
		}

		else
		{
			right_button.GetComponent<tk2dSprite>().spriteId = 10;
			right_button.GetComponent<tk2dButton>().enabled = true;
		}





		// Left clicks are checked in descending order for the same one-page-per-click reason.
		if (counter == 4 && tk2dButton.left_button_clicked == true)
		{
			counter = 3;
			tk2dButton.left_button_clicked = false;
		}
		
		if (counter == 3 && tk2dButton.left_button_clicked == true)
		{
			counter = 2;
			tk2dButton.left_button_clicked = false;
		}

		if (counter == 2 && tk2dButton.left_button_clicked == true)
		{
			counter = 1;
			tk2dButton.left_button_clicked = false;
		}
		
		if (counter == 1)
	{
				left_button.GetComponent<tk2dSprite>().spriteId = 3;	
				left_button.GetComponent<tk2dButton>().enabled = false;
			}
		
			else
			{	
				left_button.GetComponent<tk2dSprite>().spriteId = 2;	
				left_button.GetComponent<tk2dButton>().enabled = true;
				
			}
				




		if(isRight3)
		{
			isRight3 = false;
			Debug.Log("right");
			// Later thresholds override earlier ones; e.g. x = -20 passes -4.387569 and -18.1,
			// giving page 3. Between -4.387569 and -0.8419694 the page stays unchanged.
			if(this.transform.localPosition.x > -0.8419694f)
			{
				counter = 1;
			}
			
			if(this.transform.localPosition.x < -4.387569f)
			{
				counter = 2;
			}
			
			if(this.transform.localPosition.x < -18.1f)
			{
				counter = 3;
			}

			if(this.transform.localPosition.x < -28.87826f)
			{
				counter = 4;
			}
		}
		
		
		
		
		if(isLeft3)
		{
			Debug.Log("left");
			isLeft3 = false;
			Debug.Log("right");
			// Reads world position and cascades; e.g. world x -10 with counter 4 drops through 3
			// and 2 to 1.
			if(counter == 4)
			{
				if(this.transform.position.x > -50.84f)
				{
					counter = 3;
				}
			}
			
			
			
			
			if(counter == 3)
			{
				if(this.transform.position.x > -32.84f)
				{
					counter = 2;
				}
			}
			
			if(counter == 2)
			{
				if(this.transform.position.x > -14.05f)
				{
					counter = 1;
				}
			}
		}

		if(counter == 1)
		{
			// Moving by deltaTime times dampingValue of the remaining gap each frame slows the
			// strip as it nears the stop; pos needs four entries.
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(pos[0], transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);

		}
		
		if(counter == 2)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(pos[1], transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);

		}
		
		if(counter == 3)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(pos[2], transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);
		}
		
		if(counter == 4)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(pos[3], transform.localPosition.y, transform.localPosition.z), Time.deltaTime * dampingValue);

		}



		
	}
}
