using UnityEngine;

/// <summary>
/// Slides the power-up row 13.3 units per arrow click and swaps each arrow between its active and
/// disabled look at the row's ends.
/// </summary>
public class Scroll : MonoBehaviour 
{
	public GameObject powerups,right_arrow_disable,right_arrow,left_arrow_disable,left_arrow;
	
	/// <summary>
	/// Static latches: true means the next frame of a slide must capture its target x. Every Scroll
	/// instance shares them.
	/// </summary>
	static public bool left_me = true,right_me = true;

    float target_x;

	// Use this for initialization
	void Start () 
    {
        right_arrow_disable.SetActive(false);
		right_arrow.SetActive(true);
		left_arrow_disable.SetActive(true);
        left_arrow.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () 
    {
		if(tk2dButton.right_arrow_clicked == true)
		{
            if (right_me == true)
            {
                // Target is fixed at the first frame; the lerp below aims 13.3 past the current
                // position each frame, so without this saved target the row would never stop.
                target_x = powerups.transform.position.x - 13.3f;
                right_me = false;
            }
            
            powerups.transform.position = Vector3.Lerp(powerups.transform.position, new Vector3(powerups.transform.position.x - 13.3f, powerups.transform.position.y, powerups.transform.position.z), Time.deltaTime * 4.5f);
		    print(target_x);
            // Stop within 0.5 of the target, since the lerp only approaches it. Example: starting
            // at -7.76 the target is -21.06 and the slide ends at or below -20.56.
            if (powerups.transform.position.x <= target_x + 0.5)
		    {
			    tk2dButton.right_arrow_clicked = false;
                right_me = true;
		    }

		}

        // At x <= -73 the row is at its right end: any right slide stops, its latch is set back as a
        // normal stop does, and the right arrow is shown disabled.
        if (powerups.transform.position.x <= -73)
		{
			tk2dButton.right_arrow_clicked = false;
			right_me = true;

			right_arrow.SetActive(false);
			right_arrow_disable.SetActive(true);

			left_arrow.SetActive(true);
			left_arrow_disable.SetActive(false);
		}

		if(powerups.transform.position.x >= -62)
		{
			right_arrow.SetActive(true);
			right_arrow_disable.SetActive(false);
		}

		// At x >= -7.76 the row is back at its start: any left slide stops, its latch is set back,
		// and the left arrow is shown disabled.
		if(powerups.transform.position.x >= -7.76)
		{

			tk2dButton.left_arrow_clicked = false;
			left_me = true;
            print("hagdfgaftgdsyfgl");
            right_arrow.SetActive(true);
			right_arrow_disable.SetActive(false);

			left_arrow.SetActive(false);
			left_arrow_disable.SetActive(true);
		}

		if(powerups.transform.position.x <= -20f)
		{
			left_arrow.SetActive(true);
		}

		if(tk2dButton.left_arrow_clicked == true)
		{
            if (left_me == true)
            {
                target_x = powerups.transform.position.x + 13.3f;
                left_me = false;
            }

            
            powerups.transform.position = Vector3.Lerp(powerups.transform.position, new Vector3(powerups.transform.position.x + 13.3f, powerups.transform.position.y, powerups.transform.position.z), Time.deltaTime * 4.5f);
		    if (powerups.transform.position.x >= target_x - 0.5f)
		    {
                left_me = true;
                tk2dButton.left_arrow_clicked = false;
            }
        }
	}
}
