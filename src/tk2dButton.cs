/*
 * Turns a GameObject with a collider into a pressable button that responds to touch or the mouse,
 * and sends each completed press to game code by the name of targetObject. Update looks for a new
 * touch or click that hits this button's collider with no other collider in front of it, then
 * starts coHandleButtonPress. That coroutine follows the same finger or the mouse every frame. As
 * the cursor enters or leaves the collider it swaps sprites, scales the button, plays sounds and
 * raises events. On release over the button, most target names set one of the shared static flags;
 * some buy power-ups by deducting coins through LockUnlockManager, and some load scene 0. Most of
 * these flags are only ever set to true here, and nothing in this class resets them after a press.
 * The buttonDown field stops Update from starting a second press while one is running.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 0067 // Disable unused event warning

[AddComponentMenu("2D Toolkit/Deprecated/GUI/tk2dButton")]
public class tk2dButton : MonoBehaviour
{
	/// <summary>
	/// Signature shared by the four events; source is the button that raised the event.
	/// </summary>
	public delegate void ButtonHandlerDelegate(tk2dButton source);
	/// <summary>
	/// Static flags are shared by every button instance. A completed press on any button whose
	/// targetObject name matches sets the flag, whichever button was pressed.
	/// </summary>
	public static bool animation_down=false;
	public static bool animation_up=false;
	public static bool pause_button_clicked=false;
	public static bool pauseMenu_button_clicked=false;
	public static bool pauseStore_button_clicked=false;
	public static bool resume_button_clicked=false;
	public static bool menu_button_clicked=false,next_button_clicked=false,menu1_button_clicked=false;
	public static bool replay_button_clicked = false,setting_button_clicked=false,setting_back=false,is_sound_mute_active=false,is_music_mute_active=false;
	public static bool  right_arrow_clicked=false,left_arrow_clicked=false;
	public static bool store_button_clicked=false,store_back=false,more_button_clicked=false, more_back_button_clicked=false,coin_menu_button_clicked=false;
	public static bool achivement_back_clicked=false,achivement_button_clicked=false, is_achive_active=false;
	public static bool instruct_button_clicked=false,instruc_ok_clicked=false,is_instruct_active,is_inst_back=false;
	public static bool is_yes_button_clicked=false,is_no_button_clicked=false,Ok_button_clicked=false;
	public static bool share_button_clicked=false;
	public static bool mode_back_clicked=false,mode1_button_clicked=false,mode2_button_clicked=false,mode3_button_clicked=false,mode4_button_clicked=false,right_button_clicked=false,left_button_clicked=false;
	public static bool is_credit_button_clicked=false,is_credit_back_clicked=false;
    /// <summary>
    /// Turns screen positions into rays for hit tests. If left unset, Start finds a camera.
    /// </summary>
    public Camera viewCamera;

	/// <summary>
	/// Each clip is played once through PlayOneShot; a null clip is skipped.
	/// </summary>
	public AudioClip buttonDownSound;
	public AudioClip buttonUpSound;
	public AudioClip buttonPressedSound;

	/// <summary>
	/// Its transform name picks the action after a release over the button. It is read without a
	/// null check at the end of every completed press.
	/// </summary>
	public GameObject targetObject;

	/// <summary>
	/// Stays null when there is no tk2dBaseSprite. The sprite ids then stay -1, so no sprite swap
	/// is ever attempted.
	/// </summary>
	tk2dBaseSprite sprite;
	/// <summary>
	/// True from the start of coHandleButtonPress until it finishes; while it is true, Update
	/// returns at once.
	/// </summary>
	bool buttonDown = false;

	/// <summary>
	/// Coin total left after the last power-up purchase. deduct_coin is set to true alongside it.
	/// </summary>
	public static int game_end_coin_value;
	public static bool deduct_coin;

	/// <summary>
	/// Resolved to ids by UpdateSpriteIds; an empty name means that state does not change the
	/// sprite.
	/// </summary>
	public string buttonDownSprite = "button_down";
    public string buttonUpSprite = "button_up";
    public string buttonPressedSprite = "button_up";

    /// <summary>
    /// -1 means no sprite swap for that state.
    /// </summary>
    int buttonDownSpriteId = -1;
    int buttonUpSpriteId = -1;
    int buttonPressedSpriteId = -1;

	public string messageName = string.Empty;

    /// <summary>
    /// A value of exactly 1.0 skips every scale animation.
    /// </summary>
    public float targetScale = 1.1f; // the scale to aim for when the button is clicked
    public float scaleTime = 0.05f; // animation time

    /// <summary>
    /// Counted in real time, so it still elapses when Time.timeScale is 0.
    /// </summary>
    public float pressedWaitTime = 0.3f; // how long to wait in the pressed state to show some animation
	
    /// <summary>
    /// Down fires when a press starts or the cursor re-enters the collider. Up fires when the
    /// cursor leaves, and again on every completed press. AutoFire fires each frame while the press
    /// is held inside. Pressed fires only after a release over the button.
    /// </summary>
    public event ButtonHandlerDelegate ButtonPressedEvent;
	public event ButtonHandlerDelegate ButtonAutoFireEvent;
    public event ButtonHandlerDelegate ButtonDownEvent;
    public event ButtonHandlerDelegate ButtonUpEvent;

    void OnEnable()
    {
        // Unity stops coroutines when the GameObject is deactivated, so a press cut short there
        // could leave buttonDown true and block Update. Clearing it here prevents that.
        buttonDown = false;
    }

	// Use this for initialization
	void Start ()
	{
		// Check whether there is a camera to use 
		if (viewCamera == null)
        {
            // Searches in order: the nearest Camera on this transform or a parent, then
            // tk2dCamera.Instance, then Camera.main.
            Transform currTransform = this.transform;
            while (currTransform && currTransform.camera == null) currTransform = currTransform.parent;
            if (currTransform && currTransform.camera != null) viewCamera = currTransform.camera;
            if (viewCamera == null && tk2dCamera.Instance) viewCamera = tk2dCamera.Instance.camera;
            if (viewCamera == null) viewCamera = Camera.main;
        }
		
		
		// Get sprite associated with button
		sprite = GetComponent<tk2dBaseSprite>();
		// Ids are resolved only when a sprite exists; otherwise they keep their -1 defaults.
		if (sprite)
        {
            UpdateSpriteIds();
        }
		
		
		// Create collider if one doesn't exist already
		if (collider == null)
		{
			// Only the depth of the new collider is set, to 0.2; its x and y size stay as created.
			BoxCollider c = gameObject.AddComponent<BoxCollider>();
			Vector3 size = c.size;
			size.z = 0.2f;
			c.size = size;
		}
		
		// Create sound if there's one set
		if (buttonDownSound != null || buttonPressedSound != null || buttonUpSound != null)
		{
			// An AudioSource is added only if at least one clip is set and none exists yet.
			// playOnAwake is off, so it is silent until PlaySound runs.
			if (audio == null)
			{
				AudioSource a = gameObject.AddComponent<AudioSource>();
				a.playOnAwake = false;
			}
		}
	}

    void PlaySound(AudioClip source)
    {
        // Does nothing when there is no AudioSource or the clip is null.
        if (audio && source)
        {
            audio.PlayOneShot(source);
        }
    }

	/// <summary>
	/// Needs sprite to be set. Start calls this only after finding one; call it again after
	/// changing the sprite names at runtime.
	/// </summary>
	public void UpdateSpriteIds()
    {
        buttonDownSpriteId = (buttonDownSprite.Length > 0) ? sprite.GetSpriteIdByName(buttonDownSprite) : -1;
        buttonUpSpriteId = (buttonUpSprite.Length > 0) ? sprite.GetSpriteIdByName(buttonUpSprite) : -1;
        buttonPressedSpriteId = (buttonPressedSprite.Length > 0) ? sprite.GetSpriteIdByName(buttonPressedSprite) : -1;
    }

    /// <summary>
    /// Interpolates localScale from defaultScale*startScale to defaultScale*endScale over scaleTime
    /// real seconds. For example, with scaleTime 0.05, start 1.0, end 1.1 and s = 0.025, t is 0.5
    /// and the scale is 1.05 × default. It uses real time, so it still runs when Time.timeScale is
    /// 0.
    /// </summary>
    IEnumerator coScale(Vector3 defaultScale, float startScale, float endScale)
    {
        float t0 = Time.realtimeSinceStartup;
        Vector3 scale = defaultScale;
        float s = 0;
        while (s < scaleTime)
        {
            float t = Mathf.Clamp01(s / scaleTime);
            float scl = Mathf.Lerp(startScale, endScale, t);
            scale = (defaultScale * scl);
            transform.localScale = scale;

            yield return 0; //-- Wait for a frame
            s = Time.realtimeSinceStartup - t0;
        }

        // The loop exits before t reaches 1, so the final scale is set exactly here.
        transform.localScale = defaultScale * endScale;
    }

	/// <summary>
	/// Works like WaitForSeconds but on real time, so it also finishes while the game is paused
	/// through timeScale.
	/// </summary>
	IEnumerator LocalWaitForSeconds(float seconds)
	{
		float t0 = Time.realtimeSinceStartup;
		float s = 0;
		while (s < seconds)
		{
			yield return 0;
			s = Time.realtimeSinceStartup - t0;
		}
	}
	
	/// <summary>
	/// fingerId -1 means the mouse; any other value is the touch that started the press.
	/// </summary>
	IEnumerator coHandleButtonPress(int fingerId)
	{
		buttonDown = true;
        bool buttonPressed = true;
        // Captured once, so every scale step multiplies the same base and the button returns
        // exactly to it.
        Vector3 defaultScale = transform.localScale;

        if (targetScale != 1.0f)
        {
            // Waiting on the nested coroutine makes the scale-up finish before the sound, sprite
            // and event.
            yield return StartCoroutine(coScale(defaultScale, 1.0f, targetScale));
        }

        PlaySound(buttonDownSound);
        if (buttonDownSpriteId != -1)
            sprite.spriteId = buttonDownSpriteId;

        if (ButtonDownEvent != null)
        {
            ButtonDownEvent(this);
        }
		
		// Runs once per frame until the finger lifts or the mouse button is released.
		while (true)
		{
			Vector3 cursorPosition = Vector3.zero;
			bool cursorActive = true;
			
			// Determine cursor position
			if (fingerId != -1) 
            {
                bool found = false;
				
				for (int i = 0; i < Input.touchCount; ++i) 
                {
					Touch touch = Input.GetTouch(i);
					if (touch.fingerId == fingerId) 
                    {
						// Breaking here leaves found false, so an ended or cancelled touch counts
						// as a release. So does a finger that is no longer listed.
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) 
                        {
							// finger's dead!
							break;
						}
						cursorPosition = touch.position;
						found = true;
					}
				}
				
				if (!found) cursorActive = false;
			} 
            else 
            {
				// For the mouse, a release is simply button 0 no longer being held.
				if (!Input.GetMouseButton(0)) cursorActive = false;
				cursorPosition = Input.mousePosition; // mouse
			}
			
			if (!cursorActive)
				break;
			
			// Raycast against box collider
			Ray ray = viewCamera.ScreenPointToRay(cursorPosition);
			RaycastHit hitInfo;
            // Tests only this collider. Unlike Update, it ignores anything in front, so the press
            // holds while the cursor is over the button.
            bool colliderHit = collider.Raycast( ray, out hitInfo, Mathf.Infinity );
            // buttonPressed tracks whether the cursor is inside. Leaving undoes the press visuals
            // and raises ButtonUpEvent; coming back in repeats the down effects.
            if (buttonPressed && !colliderHit)
            {
                if (targetScale != 1.0f)
                {
                    yield return StartCoroutine(coScale(defaultScale, targetScale, 1.0f));
                }

                PlaySound(buttonUpSound);
                if (buttonUpSpriteId != -1)
                    sprite.spriteId = buttonUpSpriteId;

                if (ButtonUpEvent != null)
                {
                    ButtonUpEvent(this);
                }
                buttonPressed = false;

            }
            else if (!buttonPressed && colliderHit)
            {
                if (targetScale != 1.0f)
                {
                    yield return StartCoroutine(coScale(defaultScale, 1.0f, targetScale));
                }

                PlaySound(buttonDownSound);
                if (buttonDownSpriteId != -1)
                    sprite.spriteId = buttonDownSpriteId;

                if (ButtonDownEvent != null)
                {
                    ButtonDownEvent(this);
                }
                buttonPressed = true;

            }
			
			// Fires every frame while the cursor is inside, including the frame it re-enters.
			if (buttonPressed && ButtonAutoFireEvent != null)
			{
				ButtonAutoFireEvent(this);
			}
			
			yield return 0;
		}
		
		// Only a release inside the collider counts as a press. A release outside does nothing
		// more, since the up effects already ran when the cursor left.
		if (buttonPressed)
		{
            if (targetScale != 1.0f)
            {
                yield return StartCoroutine(coScale(defaultScale, targetScale, 1.0f));
            }

            PlaySound(buttonPressedSound);
            if (buttonPressedSpriteId != -1)
                sprite.spriteId = buttonPressedSpriteId;
			// "arrow" toggles its sprite id. From 5 it goes to 1, clears jellybelly.arrow_effect
			// and sets animation_up. From any other id it goes to 5 and sets animation_down and
			// arrow_effect.
			if (targetObject.transform.name == "arrow")
			{
				if(targetObject.GetComponent<tk2dSprite>().spriteId == 5){
					jellybelly.arrow_effect = false;
					animation_up =true;
					targetObject.GetComponent<tk2dSprite>().spriteId = 1;
				}else{
					animation_down = true;
					jellybelly.arrow_effect = true;
					targetObject.GetComponent<tk2dSprite>().spriteId = 5;
				}
			}
			if (targetObject.transform.name == "up arrow")
			{
				animation_up =true;
			}
			if (targetObject.transform.name == "down arrow"){
				animation_down = true;
			}
			
			if (targetObject.transform.name == "credit button")
			{
				is_credit_button_clicked=true;
			}
			
			if (targetObject.transform.name == "Credit_back")
			{
				is_credit_back_clicked =true;
			}
			
			if (targetObject.transform.name == "setting button")
			{
				setting_button_clicked =true;
			}
			if (targetObject.transform.name == "setting_back")
			{
				setting_back =true;
			}
			// Toggles between ids 6 and 4; is_sound_mute_active is true after switching to 4. Any
			// id other than 6 goes to 6.
			if (targetObject.transform.name == "sound_button")
			{
				if(targetObject.GetComponent<tk2dSprite>().spriteId == 6)
				{
					targetObject.GetComponent<tk2dSprite>().spriteId = 4;
					is_sound_mute_active =true;}
				else
				{
					targetObject.GetComponent<tk2dSprite>().spriteId = 6;
					is_sound_mute_active =false;
				}
			}
			// Same toggle for music between ids 2 and 3; it is muted after switching to 3.
			if (targetObject.transform.name == "music_button")
			{
				if(targetObject.GetComponent<tk2dSprite>().spriteId == 2)
				{
					targetObject.GetComponent<tk2dSprite>().spriteId = 3;
					is_music_mute_active =true;}
				else
				{
					targetObject.GetComponent<tk2dSprite>().spriteId = 2;
					is_music_mute_active =false;}
			}
			if (targetObject.transform.name == "store")
			{
				store_button_clicked =true;
				SnapToCenter.is_store_screen_activated = true;
			}
			if (targetObject.transform.name == "Back")
			{
				store_back =true;
			}
			if (targetObject.transform.name == "help button")
			{
				instruct_button_clicked=true;
				is_instruct_active =true;
				Content_position.is_start =true;
				is_inst_back=true;
			}
			if (targetObject.transform.name == "Instruction_back")
			{
				instruct_button_clicked=false;
				is_instruct_active =false;
			}
			// "Ok" is handled twice: here, and again below, where it sets Ok_button_clicked.
			if (targetObject.transform.name == "Ok")
			{
				instruct_button_clicked=false;
				is_instruct_active =false;
			}
			
			if (targetObject.transform.name == "yes")
			{
				is_yes_button_clicked=true;
			}
			if (targetObject.transform.name == "no")
			{
				is_no_button_clicked=true;
			}
			
			// Buys only when the coin total is at least the price. Each purchase adds one to the
			// count, records the remaining coins and stores them. For example, with 1200 coins a
			// Bomb_Buy leaves 700 and adds one bomb. With too few coins nothing changes.
			if (targetObject.transform.name == "Bomb_Buy" && LockUnlockManager.Get_coin_value() >= 500)
			{
				int bomb_count = LockUnlockManager.Get_Bomb_value()+1 ;
				
				LockUnlockManager.Set_Bomb_value(bomb_count);
				
				game_end_coin_value = LockUnlockManager.Get_coin_value()-500;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-500);
			}
			
			// Same purchase pattern; prices here are 700, 700, 900, 1100 and 1300.
			if (targetObject.transform.name == "Zapper_Buy" && LockUnlockManager.Get_coin_value() >= 700)
			{
				int zapper_count = LockUnlockManager.Get_Zapper_value()+1 ;
				
				LockUnlockManager.Set_Zapper_value(zapper_count);
				
				game_end_coin_value = LockUnlockManager.Get_coin_value()-700;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-700);
			}
			
			if (targetObject.transform.name == "Horizontal_Buy" && LockUnlockManager.Get_coin_value() >= 700)
			{
				int horizon_count = LockUnlockManager.Get_Horizon_value()+1 ;
				
				LockUnlockManager.Set_Horizon_value(horizon_count);
						
				game_end_coin_value = LockUnlockManager.Get_coin_value()-700;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-700);
			}
			
			if (targetObject.transform.name == "Vertical_Buy" && LockUnlockManager.Get_coin_value() >= 900)
			{
				int vertical_count = LockUnlockManager.Get_Vertical_value()+1 ;
				
				LockUnlockManager.Set_Vertical_value(vertical_count);
				
				game_end_coin_value = LockUnlockManager.Get_coin_value()-900;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-900);
			}
			
			if (targetObject.transform.name == "Timer_Buy" && LockUnlockManager.Get_coin_value() >= 1100)
			{
				
				int stop_count = LockUnlockManager.Get_Stopper_value()+1 ;
				
				LockUnlockManager.Set_Stopper_value(stop_count);
				
				game_end_coin_value = LockUnlockManager.Get_coin_value()-1100;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-1100);
			}
			
			if (targetObject.transform.name == "Reverse_Buy"  && LockUnlockManager.Get_coin_value() >= 1300) 
			{
				int reverse_count = LockUnlockManager.Get_reverse_value()+1 ;
				
				LockUnlockManager.Set_reverse_value(reverse_count);
				
				game_end_coin_value = LockUnlockManager.Get_coin_value()-1300;
				deduct_coin =true;
				LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value()-1300);
			}
			
			if (targetObject.transform.name == "Ok")
			{
				Ok_button_clicked =true;
			}
			
			if (targetObject.transform.name == "More")
			{
				SnapToCenter2.is_coin_screen_activated = true;
				more_button_clicked =true;
			}
			if (targetObject.transform.name == "Store_game_More")
			{
				Debug.Log("more clicked");
				Camera_OnOff.is_store_more_clicked = true;
				SnapToCenter2.is_coin_screen_activated = true;
				
			}
			if (targetObject.transform.name == "Coin_back")
			{
				more_back_button_clicked =true;
				SnapToCenter.is_store_screen_activated = true;
			}
			if (targetObject.transform.name == "Coin_menu")
			{
				coin_menu_button_clicked =true;
			}
			
			// Re-enables BubbleManager on the object named "Controller", then loads scene index 0.
			if (targetObject.transform.name == "Coin_game_menu")
			{
				
				GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
				Application.LoadLevel(0);
			}
			
			if (targetObject.transform.name == "Coin_game_back")
			{
				Camera_OnOff.is_coin_back_clicked = true;
				
				SnapToCenter.is_store_screen_activated = true;

			}
			// These only set InappManager flags; the purchase itself happens wherever those flags
			// are read.
			if (targetObject.transform.name == "Buy_1000")
			{
				InappManager.buy_1000_coin = true;
			}
			if (targetObject.transform.name == "Buy_2000")
			{
				InappManager.buy_2000_coin = true;
			}
			if (targetObject.transform.name == "Buy_4000")
			{
				InappManager.buy_4000_coin = true;
			}
			
			if (targetObject.transform.name == "achivement button")
			{
				SnapToCenter3.is_achievement_screen_activated = true;
				achivement_button_clicked =true;
				is_achive_active =true;
			}
			if (targetObject.transform.name == "Achievement_menu")
			{
				achivement_back_clicked=true;
				is_achive_active =false;
			}
			
			// Sharing is accepted only when at least one achievement is recorded.
			if (LockUnlockManager.Get_total_achivement()>0)
			{
				if (targetObject.transform.name == "Achivement_share")
				{
					ConnectFacebook.is_snap_send=true;
				}
			}
			
			if (targetObject.transform.name == "Pause")
			{
				pause_button_clicked =true;
			}
			if (targetObject.transform.name == "Resume")
			{
				resume_button_clicked =true;
				GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
			}
			if (targetObject.transform.name == "Menu")
			{
				pauseMenu_button_clicked =true;
				GameObject.Find("Controller").GetComponent<BubbleManager>().enabled = true;
			}
			if (targetObject.transform.name == "Store")
			{
				pauseStore_button_clicked =true;
				SnapToCenter.is_store_screen_activated = true;
			}
			if (targetObject.transform.name == "Store_Back_from_game")
			{
				Camera_OnOff.back_to_game = true;
			}
			// Power-up buttons register only while BubbleManager.power_up_loaded is false.
			if (!BubbleManager.power_up_loaded)
			{
				if (targetObject.transform.name == "Bomb")
				{
					BubbleManager.checkbomb = true;
				}
				if (targetObject.transform.name == "zapper")
				{
					BubbleManager.checkzapper = true;
				}
				if (targetObject.transform.name == "horizontal")
				{
					BubbleManager.checkhorizon = true;
				}
				if (targetObject.transform.name == "vertical")
				{
					BubbleManager.checkvertical = true;
				}
			}
			// Reverse needs a stored count above zero, and timer needs BubbleManager.check_time to
			// equal 1.
			if (targetObject.transform.name == "reverse" && LockUnlockManager.Get_reverse_value()>0)
			{
				BubbleManager.checktop = 2;
			}
			
			if (BubbleManager.check_time == 1) {
				if (targetObject.transform.name == "timer") {
					BubbleManager.timesave_button_click = true;
				}
			}
			
			// Unloads unused assets before loading scene 0.
			if (targetObject.transform.name == "menu button")
			{
				menu_button_clicked =true;
				jellybelly.is_mode_screen_active= false;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel(0);
			}
			if (targetObject.transform.name == "next button")
			{
				next_button_clicked =true;
			}
			if (targetObject.transform.name == "menu1 button")
			{
				menu1_button_clicked =true;
				jellybelly.is_mode_screen_active= false;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel(0);
			}
			if (targetObject.transform.name == "replay button")
			{
				replay_button_clicked =true;
			}
			
			
			if (targetObject.transform.name == "right arrow")
			{
				right_arrow_clicked =true;
			}
			if (targetObject.transform.name == "left arrow")
			{
				left_arrow_clicked =true;
			}
			
			if (targetObject.transform.name == "Mode back")
			{
				mode_back_clicked = true;
			}
			if (targetObject.transform.name == "mode1_button")
			{
				mode1_button_clicked =true;
			}
			if (targetObject.transform.name == "mode2_button")
			{
				mode2_button_clicked =true;
			}
			if (targetObject.transform.name == "mode3_button")
			{
				mode3_button_clicked =true;
			}
			if (targetObject.transform.name == "mode4_button")
			{
				mode4_button_clicked =true;
			}
			
			// Name matches are case-sensitive, so "Right arrow" and "right arrow" set different
			// flags.
			if (targetObject.transform.name == "Right arrow")
			{
				right_button_clicked =true;
			}
			if (targetObject.transform.name == "Left arrow")
			{
				left_button_clicked =true;
			}
			
			if (targetObject.transform.name == "Share")
			{
				share_button_clicked =true;
			}
			
			// Runs after the name dispatch, so subscribers see Up and then Pressed on every
			// completed press.
			if (ButtonUpEvent != null)
			{
				ButtonUpEvent(this);
			}
			
			if (ButtonPressedEvent != null)
			{
				ButtonPressedEvent(this);
			}
        	
			// Shows the pressed sprite for pressedWaitTime real seconds before reverting to the up
			// sprite. Unity cannot start coroutines on an inactive object, so the wait is skipped
			// if a handler deactivated it.
			if (gameObject.activeInHierarchy)
				yield return StartCoroutine(LocalWaitForSeconds(pressedWaitTime));
			
            if (buttonUpSpriteId != -1)
                sprite.spriteId = buttonUpSpriteId;
		}

        // Lets Update accept the next press.
        buttonDown = false;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		// Optimize away if the button is already down
		if (buttonDown)
			return;
		
		// A press started by touch skips the mouse check, so one tap cannot start two press
		// coroutines in the same frame.
		bool found = false;
		
		// Touches are read only when multi-touch is enabled; otherwise only the mouse path runs.
		if (Input.multiTouchEnabled) 
		{
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) 
				{
					Ray ray = viewCamera.ScreenPointToRay(touch.position);
					RaycastHit hitInfo;
                    // Starts a press only if this collider is hit and no collider lies in front of
                    // it. The second ray stops 0.01 short of the hit so the button itself doesn't
                    // count; a hit at 10 units checks 0 to 9.99. Only the first began-touch that
                    // passes starts a press.
                    if (collider.Raycast(ray, out hitInfo, 100000000) && !Physics.Raycast(ray, hitInfo.distance - 0.01f))
					{
						StartCoroutine(coHandleButtonPress(touch.fingerId));
						found = true;
						break;
					}
				}
			}
		}

		if (!found && Input.GetMouseButtonDown(0))
		{
			Ray ray = viewCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
            if (collider.Raycast(ray, out hitInfo, 100000000) && !Physics.Raycast(ray, hitInfo.distance - 0.01f))
			{
				// -1 tells coHandleButtonPress to follow the mouse instead of a touch.
				StartCoroutine(coHandleButtonPress(-1));
			}
		}
	}
}
