/*
 * Runs a four-button mode-select screen. Each frame it blocks the buttons while the scroll area
 * moves, handles click flags that tk2dButton sets, and shows modes 2–4 as open or locked according
 * to LockUnlockManager. An accepted click stores a levelcount in BubbleManager, records the button
 * in button_status and starts a pulse. The pulse grows that button toward 1.2 by 1.1 and shrinks
 * it back to 1. When the shrink ends, the scene whose build index equals the mode number loads.
 */
using UnityEngine;

public class ModeManager : MonoBehaviour 
{
	public GameObject mode1_button, mode2_button,mode3_button,mode4_button;

	/// <summary>
	/// Two phases of the click pulse. scale_up hands over to scale_down, and scale_down ends by
	/// loading a scene.
	/// </summary>
	bool scale_up,scale_down;
	/// <summary>
	/// Stays 0 until a click, then 1–4. It picks both the button that pulses and the scene index
	/// that loads.
	/// </summary>
	int button_status;

	// Use this for initialization
	void Start ()
    {
        // Only mode 1 is sized here. Modes 2–4 get the same collider size every frame while they
        // are unlocked.
        mode1_button.GetComponent<BoxCollider>().size = new Vector3(4.81f, 4.81f, 0.2f);


    }
	
	// Update is called once per frame
	void Update ()
    {
        // Any nonzero swipe velocity turns off all four colliders, so a drag across the buttons
        // does not register as a press. The colliders return on the first frame the velocity is
        // exactly zero.
        if (tk2dUIScrollableArea.swipeCurrVelocity != 0)
        {
            mode1_button.GetComponent<BoxCollider>().enabled = false;
            mode2_button.GetComponent<BoxCollider>().enabled = false;
            mode3_button.GetComponent<BoxCollider>().enabled = false;
            mode4_button.GetComponent<BoxCollider>().enabled = false;
        }

        else
        {
            mode1_button.GetComponent<BoxCollider>().enabled = true;
            mode2_button.GetComponent<BoxCollider>().enabled = true;
            mode3_button.GetComponent<BoxCollider>().enabled = true;
            mode4_button.GetComponent<BoxCollider>().enabled = true;
        }


        // Each flag is cleared when handled, so one press is acted on once. Mode 1 has no unlock
        // check.
        if (tk2dButton.mode1_button_clicked)
        {
            tk2dButton.mode1_button_clicked = false;
            // The levelcount values step by 5 per mode: 4, 9, 14 and 19.
            BubbleManager.levelcount = 4;
            print("clickeddddddddddddd");
            button_status = 1;
            scale_up_down();
        }

      

        // While mode 2 is locked, this block is skipped and its clicked flag is left as it is.
        if (LockUnlockManager.Get_mode_unlock2()==1 && tk2dButton.mode2_button_clicked)
        {
            tk2dButton.mode2_button_clicked = false;
            BubbleManager.levelcount = 9;
            button_status = 2;
            scale_up_down();
        }

      if (LockUnlockManager.Get_mode_unlock3()==1 && tk2dButton.mode3_button_clicked)
        {
            tk2dButton.mode3_button_clicked = false;
            BubbleManager.levelcount = 14;
            button_status = 3;
            scale_up_down();
        }

      if (LockUnlockManager.Get_mode_unlock4()==1 && tk2dButton.mode4_button_clicked)
        {
            tk2dButton.mode4_button_clicked = false;
            BubbleManager.levelcount = 19;
            button_status = 4;
            scale_up_down();
        }

        print(LockUnlockManager.Get_mode_unlock3());

        // Runs every frame, so a change in unlock state shows on the next frame. Unlocked buttons
        // get their component enabled, an open sprite id and the full collider size. Locked
        // buttons are disabled and get a locked sprite id.
        if (LockUnlockManager.Get_mode_unlock2() == 1)
        {
			mode2_button.GetComponent<tk2dButton>().enabled = true;
			mode2_button.GetComponent<tk2dSprite>().spriteId = 1;
			mode2_button.GetComponent<BoxCollider>().size = new Vector3(4.81f, 4.81f, 0.2f);


        }

       else
        {
            mode2_button.GetComponent<tk2dButton>().enabled = false;
			mode2_button.GetComponent<tk2dSprite>().spriteId = 6;

        }

        if (LockUnlockManager.Get_mode_unlock3() == 1)
        {
			mode3_button.GetComponent<tk2dButton>().enabled = true;
			mode3_button.GetComponent<tk2dSprite>().spriteId = 2;
			mode3_button.GetComponent<BoxCollider>().size = new Vector3(4.81f, 4.81f, 0.2f);

        }

        else
        {
            mode3_button.GetComponent<tk2dButton>().enabled = false;
			mode3_button.GetComponent<tk2dSprite>().spriteId = 4;
        }

        if (LockUnlockManager.Get_mode_unlock4() == 1)
        {
            mode4_button.GetComponent<tk2dButton>().enabled = true;
            mode4_button.GetComponent<tk2dSprite>().spriteId = 7;
			mode4_button.GetComponent<BoxCollider>().size = new Vector3(4.81f, 4.81f, 0.2f);
        }

        else
        {
            mode4_button.GetComponent<tk2dButton>().enabled = false;
            mode4_button.GetComponent<tk2dSprite>().spriteId = 8;
        }

        //scaleup scaledown

        if (scale_up)
        {
            // Lerp with t = deltaTime*12.5 closes a fixed share of the remaining gap each frame.
            // At 60 fps t is about 0.21, so a gap of 0.2 falls by a factor of about 0.79 per frame
            // and drops below 0.02 in about 10 frames. The check uses 1.18 rather than 1.2 because
            // the lerp only approaches its target.
            if (button_status == 1)
            {
                mode1_button.transform.localScale = Vector3.Lerp(mode1_button.transform.localScale, new Vector3(1.2f, 1.1f, 1),Time.deltaTime*12.5f);
                if (mode1_button.transform.localScale.x > 1.18f)
                {
                    scale_up = false;
                    scale_down = true;
                }
            }

            if (button_status == 2)
            {
                mode2_button.transform.localScale = Vector3.Lerp(mode2_button.transform.localScale, new Vector3(1.2f, 1.1f, 1), Time.deltaTime * 12.5f);
                if (mode2_button.transform.localScale.x > 1.18f)
                {
                    scale_up = false;
                    scale_down = true;
                }
            }

            if (button_status == 3)
            {
                mode3_button.transform.localScale = Vector3.Lerp(mode3_button.transform.localScale, new Vector3(1.2f, 1.1f, 1), Time.deltaTime * 12.5f);
                if (mode3_button.transform.localScale.x > 1.18f)
                {
                    scale_up = false;
                    scale_down = true;

                }
            }

            if (button_status == 4)
            {
                mode4_button.transform.localScale = Vector3.Lerp(mode4_button.transform.localScale, new Vector3(1.2f, 1.1f, 1), Time.deltaTime * 12.5f);
                if (mode4_button.transform.localScale.x > 1.18f)
                {
                    scale_up = false;
                    scale_down = true;

                }
            }


            print("scale uppp");

         }

        if (scale_down)
        {
            if (button_status == 1)
            {
                // Shrinks back toward scale 1. It stops below 1.01 for the same reason the grow
                // phase stops at 1.18.
                mode1_button.transform.localScale = Vector3.Lerp(mode1_button.transform.localScale, new Vector3(1f, 1f, 1), Time.deltaTime * 12.5f);
                if (mode1_button.transform.localScale.x < 1.01f)
                {
                    scale_down = false;
                    print("scale dowwwnnnnnn");
                    // Unused assets are released before the scene change. LoadLevel takes a build
                    // index, so mode n loads index n.
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel(1);
                }
            }

            if (button_status == 2)
            {
                mode2_button.transform.localScale = Vector3.Lerp(mode2_button.transform.localScale, new Vector3(1f, 1f, 1), Time.deltaTime * 12.5f);
                if (mode2_button.transform.localScale.x < 1.01f)
                {
                    scale_down = false;
                    print("scale dowwwnnnnnn");
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel(2);
                }
            }

            if (button_status == 3)
            {
                mode3_button.transform.localScale = Vector3.Lerp(mode3_button.transform.localScale, new Vector3(1f, 1f, 1), Time.deltaTime * 12.5f);
                if (mode3_button.transform.localScale.x < 1.01f)
                {
                    scale_down = false;
                    print("scale dowwwnnnnnn");
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel(3);
                }
            }

            if (button_status == 4)
            {
                mode4_button.transform.localScale = Vector3.Lerp(mode4_button.transform.localScale, new Vector3(1f, 1f, 1), Time.deltaTime * 12.5f);
                if (mode4_button.transform.localScale.x < 1.01f)
                {
                    scale_down = false;
                    print("scale dowwwnnnnnn");
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel(4);
                }
            }
        }
	}

	/// <summary>
	/// Only starts the grow phase. Update does all the scaling and the scene load on later frames.
	/// </summary>
	void scale_up_down()
	{
		scale_up = true ;

	}
}
