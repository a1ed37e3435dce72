/*
 * Runs one bubble-shooter level as a Unity component, using a BubbleGrid on the same object to
 * hold the board. Start reads the grid and calls LoadNextLevel, which fills the board from Levels
 * data and creates the shooter and preview bubbles. After that, Update does the per-frame work. It
 * copies stored power-up and coin counts into on-screen text and lowers the compressor and the
 * play area's top edge. It reads touch input to aim, moves a fired bubble until
 * IsFinalParkingIndex reports it has parked, and then checks the level target through WinOrLose.
 * ParkBubble snaps the bubble into a grid cell, runs chain removal, floating-bubble removal,
 * special-ball collection and any power-up effect, and then loads the next shooter. Much of the
 * state is held in static fields (levelcount, _shooter, _fired, the power-up flags) that outlive a
 * scene load and are also read or written through tk2dButton, pauseme and color_change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleManager : MonoBehaviour
{
	

	float pause_position;
	public GameObject ball;
	public GameObject cannon;
	public GameObject pop_up;
	public GameObject black_shade;
	public GameObject score_value;
	public GameObject Power_up;
	/// <summary>
	/// Score shown in score_value; Update writes it to the text every frame and nothing in this
	/// class changes it.
	/// </summary>
	public static int countme;
	/// <summary>
	/// Holds levelcount while a time stop has replaced it with 80; waitforme or OnDestroy copies it
	/// back.
	/// </summary>
	int saved_levelcount;
	/// <summary>
	/// Level 4 only: when true and the board's lowest row is still above -200, Update destroys
	/// instantiated_obj after 3 seconds and restarts lasertime; it turns true again once lasertime
	/// passes 550 frames.
	/// </summary>
	public bool checklaser;
	

	
	public GameObject blast;
	public GameObject horizonpower;
	public GameObject verticalpower;
	public GameObject laseranimation;
	public GameObject blastanimation;
	public GameObject laserrayanimation;
	public Vector3 pos1;
	public Vector3 pos2;
	public GameObject brick;
	public GameObject instantiated_obj;
	public GameObject rocket;
	public GameObject bee_animation;
	/// <summary>
	/// One-shot requests to turn the current shooter into a power-up. Update (and
	/// GetOneBubbleAtPosition) clears each flag on the frame it is read, whether or not a charge
	/// was left.
	/// </summary>
	public static bool    checkbomb;
    public static bool    checkzapper;
    public static bool    checkvertical;
    public static bool    checkhorizon;
	/// <summary>
	/// Set outside this class; Update treats it as a time-stop press and clears it when it starts
	/// the stop.
	/// </summary>
	public static bool    timesave_button_click;
	/// <summary>
	/// Set by StartFire so the first fired frame adds a BoxCollider to the shooter once, then
	/// cleared.
	/// </summary>
	public static bool    active_collider;
    public GameObject compressor;

    public int timeBeforeNewRoot = 3;

    /// <summary>
    /// Scales the touching distance in IsCloseEnough: centres closer than 2 × radius × 0.82, about
    /// 1.64 radii, count as a hit.
    /// </summary>
    public float collisionEpsilon = 0.82f;

    /// <summary>
    /// Current level number; levels 4 to 23 choose the board, compressor speed, collectable type
    /// and target. During a time stop it is briefly 80, which matches no level branch.
    /// </summary>
    public static int levelcount = 4;

    public static bool checkbee = true;    

    /// <summary>
    /// Aim in degrees, 90 being straight up; set by HandleTouchMoved and clamped by
    /// G.shootingMinAngle.
    /// </summary>
    private float _shootingAngle = 90.0f;

    /// <summary>
    /// Added to a parked row index in the loss checks; LoadNextLevel resets it to 0.
    /// </summary>
    private int _compressorLevel;

    private float speed = 5.0f;

    /// <summary>
    /// Frames since the scene started; the compressor only starts moving after 40 frames.
    /// </summary>
    private int timer = 0;

    private int lasertime = 0;

    /// <summary>
    /// Seconds accumulated in Update; in level 6 it is wrapped back by repeattime (10 s) whenever
    /// it passes it.
    /// </summary>
    private float elapstime;
    private float repeattime = 10f;

    private int _newRoot = 0;

    /// <summary>
    /// Board storage, fetched in Start; every grid lookup and removal in this class goes through
    /// it.
    /// </summary>
    private BubbleGrid _grid;

    /// <summary>
    /// Bubble sitting in or flying from the cannon; static, so other classes can read or change its
    /// type.
    /// </summary>
    public static Bubble _shooter;

    /// <summary>
    /// Keeps the old preview bubble during a swap so its type can still be read after Destroy is
    /// called on it.
    /// </summary>
    public static Bubble temp;

    /// <summary>
    /// Preview bubble shown beside the cannon; its type becomes the next shooter's type.
    /// </summary>
    public static Bubble _next;

    /// <summary>
    /// True while the shooter is in flight; blocks aiming input and drives the movement block in
    /// Update.
    /// </summary>
    public static bool    _fired = false;

    /// <summary>
    /// Play area used for wall bounces, index/position conversion and the loss line; its top moves
    /// every frame with the compressor.
    /// </summary>
    private LBRect _boundRect;

    /// <summary>
    /// Default charge counts: written to LockUnlockManager only on first run, then overwritten
    /// every frame by the stored values.
    /// </summary>
    public static int Bomb_counter = 3;
    public static int Zapper_counter = 3;
    public static int Horizon_counter = 3;
    public static int Vertical_counter = 3;
    public static int Timer_counter = 3;
    public static int Reverse_counter = 3;
  
    int removerigid;

    /// <summary>
    /// Colour chosen when the zapper sprite is picked in getBubbleSprite; Zapperpower clears every
    /// bubble of this type.
    /// </summary>
    Bubble.Type zappertype;

    //SOUNDS
	public AudioClip destroyGroupClip;
	public AudioClip hurryClip;
	public AudioClip launchClip;
	public AudioClip loseClip;
	public AudioClip newRootSoloClip;
	public AudioClip nohClip;
	public AudioClip reboundClip;
	public AudioClip stickClip;
    public AudioClip bombClip;
    public AudioClip horizonClip;
    public AudioClip verticalClip;
    //END SOUNDS

    public Sprite ball1;
    public Sprite ball2;
    public Sprite ball3;
    public Sprite ball4;
    public Sprite ball5;
    public Sprite ball6;
    public Sprite ball7;
    public Sprite ball8;
    public Sprite ball9;
    public Sprite ball10;
    public Sprite ball11;
    public Sprite ball12;
    public Sprite ball13;
    public Sprite ball14;
    public Sprite ball15;
    public Sprite ball16;
    public Sprite ball17;
    public Sprite ball18;
    public Sprite ball19;
    public Sprite ball20;
    public Sprite ball21;

    public Sprite _bubble_1; //animalball1r
	public Sprite _bubble_2; //animalball1g
	public Sprite _bubble_3; //animalball1b
	public Sprite _bubble_4; //animalball1v
	public Sprite _bubble_5; //animalball1y
	public Sprite _bubble_6; //specialball1
	public Sprite _bubble_8; //specialball02
	public Sprite _bubble_9; //bomb
	public Sprite _bubble_10; //horizontal
	public Sprite _bubble_11; //vertical


    /// <summary>
    /// Zapper sprites in colour order; getBubbleSprite indexes them by the zapper colour's offset
    /// from Color1.
    /// </summary>
    public Sprite zapper1; //white
    public Sprite zapper2; //orange
    public Sprite zapper3; //red
    public Sprite zapper4; //skyblue
    public Sprite zapper5; //blue
    public Sprite zapper6; //purple
    public Sprite zapper7; //malina
    public Sprite zapper8; //green

    public GameObject Bomb_Value;
    public GameObject Zapper_Value;
    public GameObject Horizon_value;
    public GameObject Vertical_value;
    public GameObject Timer_value;
    public GameObject Reverse_vale;

  

    public static int achivement_count;

    /// <summary>
    /// True while the shooter's type is bomb, horizon or vertical; recomputed every frame.
    /// </summary>
    public static bool power_up_loaded;
    /// <summary>
    /// Set by Other when a special ball is collected; while true, RemoveBubbles does not start the
    /// level-fail sequence for tagged bubbles. Cleared on every frame of a flight.
    /// </summary>
    public static bool is_specialball_received;
    public static bool is_specialball1_received;

    int park_time;

    /// <summary>
    /// Unit flight direction from StartFire; IsFinalParkingIndex flips _dx at the side walls.
    /// </summary>
    private float _dx;
    private float _dy;
    /// <summary>
    /// Visited marks for the flood fills in GetChain and GetUnlinked; both clear it first, so they
    /// must not run interleaved.
    /// </summary>
    private bool[,] _visited;

    public Sprite character_shooter;
    public GameObject character_hand;
    public Sprite character_stand;
    public GameObject negetive_character;
    private tk2dSpriteAnimator anim;

    /// <summary>
    /// Special balls collected in the current level, reset by LoadNextLevel and compared with the
    /// target in WinOrLose.
    /// </summary>
    public static int ring_ball_count;
    public static int shoe_ball_count;
    public static int crown_ball_count;
    public static int straberry_ball_count;
    public static int brooch_ball_count;

    /// <summary>
    /// Running totals kept across levels, reloaded every frame from LockUnlockManager and written
    /// back in Special.
    /// </summary>
    public static int ring_value;
    public static int shoe_value;
    public static int crown_value;
    public static int brooch_value;

    public GameObject specialball1_collected;
    public GameObject specialball1;

    public static int coin_value;
    public GameObject coin;
    /// <summary>
    /// Coin bonus picked from shot_time each frame and added to the coins in waitme after a win.
    /// </summary>
    public static int bonus_value;
    /// <summary>
    /// Number of parks in this level; ParkBubble adds one per park, so fewer shots earn a larger
    /// bonus.
    /// </summary>
    public int shot_time;

    public GameObject pause_screen;
    public GameObject star_anim;
    public GameObject after_star_anim;
    public GameObject level_win_anim;
    public GameObject level_win_final_anim;
    public GameObject special_ball_collect_anim;
    public GameObject special_ball_collect_afteranim;
    public GameObject power_up_anim;
    public GameObject bomb_pos;
    public GameObject horizon_pos;
    public GameObject vertical_pos;
    public GameObject timer_pos;
    public GameObject reverse_pos;
    public GameObject bubble_point_anim;
    public GameObject destination;
    /// <summary>
    /// Set once a "Bubble_point(Clone)" object exists; from then on Update moves that object
    /// towards destination every frame.
    /// </summary>
    public static bool bubble_anim_start;
    public GameObject Revmob_object;
    public GameObject level_fail_promt;
    public bool level_fail_anim;
    public GameObject _shooter_child_object;
    public bool is_total_grid_traverse;

    /// <summary>
    /// Frames since _fired became true; only the first one restarts flight_frames.
    /// </summary>
    int fired_frames;
    /// <summary>
    /// Frames of the current flight; past 130 the flight is cancelled and the shooter and preview
    /// are swapped.
    /// </summary>
    int flight_frames;

    public bool checkbrick = true;
    public bool checkcolor = true;

    /// <summary>
    /// Lets checktop 2 spend one reverse charge; waitandstart sets it back after 5 seconds.
    /// </summary>
    private bool reverse_click = true;
    /// <summary>
    /// Guard so winCallback spawns its animations and starts waitme once.
    /// </summary>
    public bool game_start_anim = true;
    private int ball_exist = 1;
    public bool is_rev_mobactive = true;

    public static bool powerup = true;
    /// <summary>
    /// Level 6 adds a BoxCollider to the cannon only while this is true, so it is added once.
    /// </summary>
    public static bool cannan_collider = true;
    /// <summary>
    /// 1 when no time stop is running, 2 while one is; it blocks a second stop until waitforme
    /// finishes.
    /// </summary>
    public static int check_time = 1;

    /// <summary>
    /// Set on the first fired frame and cleared when the shooter is not fired; while set,
    /// flight_frames counts up.
    /// </summary>
    bool is_ball_parked;

    // Use this for initialization
    void Start()
    {
        pause_screen.SetActive(false);
        

        lasertime = 0;
        active_collider = false;
        cannan_collider = true;
        bubble_anim_start = false;
        is_rev_mobactive = true;
        tk2dButton.Ok_button_clicked = false;
        black_shade.SetActive(false);
       timer = 0;
        // Must come before LoadNextLevel, which resets and fills this grid and reads its types for
        // random colours.
        _grid = GetComponent<BubbleGrid>();

        // One flag per cell, so the flood fills can mark any row/column the grid can hold.
        _visited = new bool[G.rows, G.cols];

        // Cannon placed 10 units right of and 6.2 below the shooter spot, at depth 93.
        cannon.transform.position = new Vector3(GetShooterPosition().x + 10, GetShooterPosition().y - 6.2f, 93.0f); 

        LoadNextLevel();

        // First-run seeding: each power-up gets its default count of 3 only while its "first" flag
        // is 0, and the flag is then set to 1 so later starts keep the stored count.
        if (LockUnlockManager.Get_Bomb_value_first() == 0)
        {
            LockUnlockManager.Set_Bomb_value(Bomb_counter);
            LockUnlockManager.Set_Bomb_value_first(1);
        }
        if (LockUnlockManager.Get_Zapper_value_first() == 0)
        {
            LockUnlockManager.Set_Zapper_value(Zapper_counter);
            LockUnlockManager.Set_Zapper_value_first(1);
        }
        if (LockUnlockManager.Get_Horizon_value_first() == 0)
        {
            LockUnlockManager.Set_Horizon_value(Horizon_counter);
            LockUnlockManager.Set_Horizon_value_first(1);
        }
        if (LockUnlockManager.Get_Vertical_value_first() == 0)
        {
            LockUnlockManager.Set_Vertical_value(Vertical_counter);
            LockUnlockManager.    Set_Vertical_value_first(1);
        }

        if (LockUnlockManager.Get_Stopper_value_first() == 0)
        {
            LockUnlockManager.Set_Stopper_value(Timer_counter);
            LockUnlockManager.Set_Stopper_value_first(1);
        }
        if (LockUnlockManager.Get_Reverse_value_first() == 0)
        {
            LockUnlockManager.Set_reverse_value(Reverse_counter);
            LockUnlockManager.Set_Reverse_value_first(1);
        }
    }

    

	 public void LoadNextLevel()
	{
        // Per-level collected counts start at zero; the persisted totals are not touched.
        ring_ball_count = 0;
        shoe_ball_count = 0;
        crown_ball_count = 0;
        brooch_ball_count = 0;
        straberry_ball_count = 0;

        Levels.Instance.current++;

        if (_next != null)
        {
            _next = null;
        }
        // The old shooter object is destroyed here; _next is only dropped, and LoadShooterBubble
        // builds a fresh preview because it finds _next null.
        if (_shooter != null)
        {
            Destroy(_shooter.gameObject);
            _shooter = null;
        }

        _newRoot = 0;

        // Recalculate the bound now
        float width = G.cols * G.radius * 2;
        // Rows in a hex layout are sqrt(3) × radius apart, plus one diameter for the top and
        // bottom rows; e.g. 12 rows of radius 27 give 1.732 × 11 × 27 + 54 ≈ 568.4.
        float height = Mathf.Sqrt(3) * (G.rows - 1) * G.radius + G.radius * 2;

        _boundRect = new LBRect(-366.8f, -320, width - 30f, height);

        // Compressor starts 25 units above the play area's top edge at depth -57.
        compressor.transform.position = new Vector3(0, _boundRect.top + 25.0f, -57);

        _compressorLevel = 0;

        // Load the bubble board
        Levels.Instance.Load();

        
        // Maps levelcount to a LevelData index: 5→3, 6→6 and so on in steps of 3 up to 21→51, then
        // 22→55 and 23→58. Level 4 and any number outside 5–23 use index 0.
        int level = 0;

        if (levelcount == 5)
        {
            level = 3;
        }
        if (levelcount == 6)
        {
            level = 6;

            
        }
        if (levelcount == 7)
        {
            level = 9;
        }
        if (levelcount == 8)
        {
            level = 12;

            
        }
        if (levelcount == 9)
        {
            level = 15;

   
        }
        if (levelcount == 10)
        {
            level = 18;

        }
        if (levelcount == 11)
        {
            level = 21;

            
        }
        if (levelcount == 12)
        {
            level = 24;
        }
        if (levelcount == 13)
        {
            level = 27;

        }
        if (levelcount == 14)
        {
            level = 30;

        }
        if (levelcount == 15)
        {
            level = 33;

        }
        if (levelcount == 16)
        {
            level = 36;

        }
        if (levelcount == 17)
        {
            level = 39;
        }
        if (levelcount == 18)
        {
            level = 42;
        }
        
        if (levelcount == 19)
        {
            level = 45;
        }
        if (levelcount == 20)
        {
            level = 48;
        }
        if (levelcount == 21)
        {
            level = 51;
        }
        if (levelcount == 22)
        {
            level = 55;
        }
        if (levelcount == 23)
        {
            level = 58;
        }
		// A null level leaves the grid empty after Reset, and LoadShooterBubble then creates no
		// shooter.
		LevelData _level = Levels.Instance.GetLevel(level);
        _grid.Reset();

        
        
        if(_level != null)
		{
			for(int row = 0; row < G.rows; row++)
			{
				for(int col = 0; col < G.cols; col++)
				{
					// '-' marks an empty cell; any other character becomes a bubble type through
					// Bubble.CharToType.
					char c = _level.data[row, col];
					if(c != '-')
					{
                        
                        Bubble bubble = GetOneBubbleAtPosition(Misc.IndexToPosition(_boundRect, new Index(row, col), -1.0f), Bubble.CharToType(c));
						
						_grid.Set(row, col, bubble);
						
					}
				}
			}
		}
        
		LoadShooterBubble();
	}
    public static int checktop = 1;
	// Update is called once per frame
	void  Update()
	{
        achivement_count = LockUnlockManager.Get_total_achivement();
        
        
		// fired_frames counts frames while a shot is in flight. Only on the first such frame does it
		// reset flight_frames and mark the ball as travelling.
		if(_fired)
        {
            // Clearing the swap request on every flight frame means a swap pressed mid-flight is
            // ignored.
            pauseme.swap = false;
            fired_frames++;
            if (fired_frames == 1)
            {
                flight_frames = 0;
                is_ball_parked = true;
            }
        }

        else
        {
            fired_frames = 0;
            is_ball_parked = false;
        }

        if (is_ball_parked)
        {
            flight_frames++;

            // Flight timeout: after 130 frames still in flight, the flight is dropped and
            // pauseme.swap is raised, so the swap block further down replaces the flying bubble in
            // the same frame.
            if (flight_frames > 130 && _fired == true)
            {
                is_ball_parked = false;
                _fired = false;
                pauseme.swap = true;
            }
        }
        score_value.GetComponent<TextMesh>().text = countme.ToString();

        coin_value    =   LockUnlockManager.Get_coin_value();
        coin.GetComponent<TextMesh>().text = coin_value.ToString();
        
        
        ring_value    =   LockUnlockManager.Get_save_ring();
        shoe_value    =   LockUnlockManager.Get_save_shoe();
        crown_value   =   LockUnlockManager.Get_save_crown();
        brooch_value  =   LockUnlockManager.Get_save_brooch();
        // The counters are reloaded from storage each frame, so a local decrement only lasts until
        // the next Update.
        Bomb_counter = LockUnlockManager.Get_Bomb_value();
        Zapper_counter = LockUnlockManager.Get_Zapper_value();
        

        Horizon_counter = LockUnlockManager.Get_Horizon_value();
        

        
        Vertical_counter   =   LockUnlockManager.Get_Vertical_value();
        
        Timer_counter  =   LockUnlockManager.Get_Stopper_value();
        
        Reverse_counter    =   LockUnlockManager.Get_reverse_value();

        Bomb_Value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Bomb_value().ToString();
        Zapper_Value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Zapper_value().ToString();
        Horizon_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Horizon_value().ToString();
        Vertical_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Vertical_value().ToString();
        Timer_value.GetComponent<TextMesh>().text = LockUnlockManager.Get_Stopper_value().ToString();
        Reverse_vale.GetComponent<TextMesh>().text = LockUnlockManager.Get_reverse_value().ToString();

        // Reads _shooter.type with no null check, so a shooter has to exist from the first Update
        // on.
        if(_shooter.type == Bubble.Type.bomb || _shooter.type == Bubble.Type.horizon || _shooter.type == Bubble.Type.vertical)
        {
            power_up_loaded = true;
        }
        else 
        {
            power_up_loaded = false;
        }

        if(GameObject.Find("Bubble_point(Clone)"))
		{
			bubble_anim_start = true;

		}

        // Bonus by shots used: 3–5 → 500, 6–10 → 300, 11–16 → 270, down to 5 for 71–75 and 0 from
        // 76. E.g. shot_time 12 gives 270. Below 3 the value is left as it was.
        if (shot_time >= 3 && shot_time <= 5)
		{
			bonus_value = 500;
		}
		if(shot_time >= 6 &&  shot_time <= 10)
		{
			bonus_value = 300;
		}
		if(shot_time >= 11 && shot_time <= 16)
		{
			bonus_value = 270;
		}
		if(shot_time >= 17 &&  shot_time <= 20)
		{
			bonus_value = 240;
		}
        if (shot_time >= 21 && shot_time <= 25)
        {
            bonus_value = 210;
        }
		if(shot_time >= 26 && shot_time <= 30)
		{
			bonus_value = 180;
		}
		if(shot_time >= 31 && shot_time <= 35)
		{
			bonus_value = 170;
		}
		if(shot_time >= 36 &&  shot_time <= 40)
		{
			bonus_value = 140;
		}
        if (shot_time >= 41 && shot_time <= 45)
        {
            bonus_value = 110;
        }
        if (shot_time >= 46 && shot_time <= 50)
        {
            bonus_value = 80;
        }
        if (shot_time >= 51 && shot_time <= 55)
        {
            bonus_value = 60;
        }
        if (shot_time >= 56 && shot_time <= 60)
        {
            bonus_value = 40;
        }
        if (shot_time >= 61 && shot_time <= 65)
        {
            bonus_value = 20;
        }        
        if (shot_time >= 66 && shot_time <= 70)
        {
            bonus_value = 10;
        }
        if (shot_time >= 71 && shot_time <= 75)
        {
            bonus_value = 5;
        }
        if (shot_time >= 76)
        {
            bonus_value = 0;
        }

		if(tk2dButton.is_sound_mute_active)
		{
			AudioManager.Instance.gameObject.SetActive(false);
		}
		else
			AudioManager.Instance.gameObject.SetActive(true);


        // The special-ball icon's sprite id changes with each five-level band (4–8, 9–13, 14–18,
        // 19–23).
        if (levelcount == 4 || levelcount == 5 || levelcount == 6 || levelcount == 7||levelcount == 8)
        {
            specialball1.GetComponent<tk2dSprite>().spriteId = 9;
        }
        if (levelcount == 9 || levelcount == 10 || levelcount == 11 || levelcount == 12 || levelcount == 13)
        {
            specialball1.GetComponent<tk2dSprite>().spriteId = 8;
        }

        if (levelcount == 14 || levelcount == 15 || levelcount == 16 || levelcount == 17 || levelcount == 18)
        {
            specialball1.GetComponent<tk2dSprite>().spriteId = 5;
        }
        if (levelcount == 19 || levelcount == 20 || levelcount == 21 || levelcount == 22 || levelcount == 23)
        {
            specialball1.GetComponent<tk2dSprite>().spriteId = 6;
        }

        if (tk2dButton.pause_button_clicked)
        {
            pause_screen.SetActive(true);
            negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
        }
        if (tk2dButton.resume_button_clicked)
        {
            pause_screen.SetActive(false);
            tk2dButton.pause_button_clicked = false;
            negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = true;
            tk2dButton.resume_button_clicked = false;
        }

        // Leaving from the pause menu clears both pause flags before scene 0 is loaded, so they
        // are not still set on return.
        if (tk2dButton.pauseMenu_button_clicked)
        {
            tk2dButton.pauseMenu_button_clicked = false;
            tk2dButton.pause_button_clicked = false;
            jellybelly.is_mode_screen_active = false;
            Application.LoadLevel(0);
        }

        if(bubble_anim_start)
		{
			GameObject obj = GameObject.Find("Bubble_point(Clone)");
			// Moves a fraction of 4.1 × deltaTime of the remaining distance each frame, so the
			// object slows as it nears destination; at 60 fps that is about 6.8% per frame.
			obj.transform.position = Vector3.Lerp (obj.transform.position,destination.transform.position , Time.deltaTime * 4.1f);
		}

        // Swap: Destroy takes effect only after the frame's updates, so temp.type can still be
        // read. The new preview takes the shooter's type and the new shooter takes the old
        // preview's type.
        if (pauseme.swap == true)
        {
            pauseme.swap = false;
            temp = _next;
            Destroy(_next.gameObject);
            _next = GetOneBubbleAtPosition(GetNextPosition(), _shooter.type);
            Destroy(_shooter.gameObject);
            _shooter = GetOneBubbleAtPosition(GetShooterPosition(), temp.type);
        }

     
      
           
        lasertime++;

		timer++;

        elapstime += Time.deltaTime;
        // The compressor moves only while the game is not paused and checktop is 1; a time stop
        // sets levelcount to 80, which no branch below matches, so the descent stops.
        if (tk2dButton.pause_button_clicked == false && checktop == 1)
		{
			if(timer > 40 && levelcount == 4)
			{
                specialball1_collected.GetComponent<TextMesh>().text = ring_ball_count.ToString() + " /3";
                
				// The bottom of the lowest row is top − (MaxRow + 1) × 54; e.g. top 300 and MaxRow
				// 8 give -186, which is above -200.
				if(_boundRect.top - (_grid.MaxRow + 1) * 54 > - 200 && checklaser == true)
				{
					float minimum =  _boundRect.top - (_grid.MaxRow + 1) * 54 ;
					float maximum = -200;
					
					float randomY =  Random.Range(minimum,maximum);
                    Destroy(instantiated_obj, 3);
					lasertime = 0;
					checklaser = false; 
				}

                if (lasertime > 550)
                {
                    checklaser = true;
                }

				// Move the compressor
				float distanceY = Mathf.Sqrt(2) * G.radius / (10.0f * 60.0f);
				
				compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);
				_boundRect.top -= distanceY;
				
				// Recalculate the grid
				_grid.Recalculate(_boundRect);

			}

			if(timer > 40 && levelcount == 5)
			{
				specialball1_collected.GetComponent<TextMesh>().text = ring_ball_count.ToString() + " /4";

				if(checkcolor == true )
				{
					float minimum =  _boundRect.top - (_grid.MaxRow + 1) * 54 ;
					float maximum = -200;
					
					float randomY =  Random.Range(minimum,maximum);
					checkcolor = false;
				}
				// Level 5 uses a factor of sqrt(2.2), a little faster than level 4.
				float distanceY = Mathf.Sqrt(2.2f) * G.radius / (10.0f * 60.0f);
				compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);
				_boundRect.top -= distanceY;
				// Recalculate the grid
				_grid.Recalculate(_boundRect);
			}
              

            if (timer > 40 && levelcount == 6)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(2.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);
                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = ring_ball_count.ToString() + " /5";
                if (cannan_collider == true)
                {
                    // Adds the cannon collider once per scene; level 7 removes it again each
                    // frame.
                    cannon.gameObject.AddComponent<BoxCollider>().size = new Vector3(99.7f, 137.4f, 0.2f);
                    
                    cannan_collider = false;
                }
                if(elapstime > repeattime)
                {
                    elapstime -= repeattime;
                }


            }
            if (timer > 40 && levelcount == 7)
            {
                Destroy(cannon.gameObject.GetComponent<BoxCollider>());
                // Move the compressor
                float distanceY = Mathf.Sqrt(3.2f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = ring_ball_count.ToString() + " /6";
                // In level 7, powerup is cleared once; checkbrick keeps this from repeating.
                if (checkbrick == true)
                {
                    powerup = false;
                    
                    checkbrick = false;

                }
            }
            if (timer > 40 && levelcount == 8)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(3.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = ring_ball_count.ToString() + " /8";
            }
            if (timer > 40 && levelcount == 9)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(3.8f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                // The text shows collected/target, and the targets match WinOrLose: levels 9–13
                // count shoes towards 3, 4, 5, 6 and 8.
                specialball1_collected.GetComponent<TextMesh>().text = shoe_ball_count.ToString() + " /3";
            }
            if (timer > 40 && levelcount == 10)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(4.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = shoe_ball_count.ToString() + " /4";
            }
            if (timer > 40 && levelcount == 11)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(4.2f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = shoe_ball_count.ToString() + " /5";
            }
            if (timer > 40 && levelcount == 12)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(4.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = shoe_ball_count.ToString() + " /6";
            }
            if (timer > 40 && levelcount == 13)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(4.8f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = shoe_ball_count.ToString() + " /8";
            }
            if (timer > 40 && levelcount == 14)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(5.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = brooch_ball_count.ToString() + " /3";
            }
            if (timer > 40 && levelcount == 15)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(5.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = brooch_ball_count.ToString() + " /4";
            }
            if (timer > 40 && levelcount == 16)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(6.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = brooch_ball_count.ToString() + " /5";
            }
            if (timer > 40 && levelcount == 17)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(6.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = brooch_ball_count.ToString() + " /6";
            }
            if (timer > 40 && levelcount == 18)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(7.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = brooch_ball_count.ToString() + " /8";
            }
            if (timer > 40 && levelcount == 19)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(7.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = crown_ball_count.ToString() + " /3";
            }
            if (timer > 40 && levelcount == 20)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(8.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = crown_ball_count.ToString() + " /4";
            }
            if (timer > 40 && levelcount == 21)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(8.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = crown_ball_count.ToString() + " /5";
            }
            if (timer > 40 && levelcount == 22)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(9.0f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = crown_ball_count.ToString() + " /6";
            }
            if (timer > 40 && levelcount == 23)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(9.5f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
                specialball1_collected.GetComponent<TextMesh>().text = crown_ball_count.ToString() + " /8";
            }

            // Level 24 only moves the compressor: it shows no counter text and has no win target
            // in WinOrLose.
            if (timer > 40 && levelcount == 24)
            {
                // Move the compressor
                float distanceY = Mathf.Sqrt(10.00f) * G.radius / (10.0f * 60.0f);

                compressor.transform.MoveBy(0.0f, -distanceY, 0.0f);

                _boundRect.top -= distanceY;
                // Recalculate the grid
                _grid.Recalculate(_boundRect);
            }
            
        }
        
        // checktop 2 moves the compressor up at sqrt(16) = 4 × radius / 600 per frame, reversing
        // the descent.
        if (checktop == 2)
        {
            float distanceY = Mathf.Sqrt(16.0f) * G.radius / (10.0f * 60.0f);

            compressor.transform.MoveBy(0.0f, distanceY, 0.0f);

            _boundRect.top += distanceY;
            // Recalculate the grid
            _grid.Recalculate(_boundRect);
        }
        if (checktop == 2)
        {

            // One reverse charge is spent per activation, and only if one is stored; with none,
            // checktop stays 2 and the top keeps rising. The stored value drops by one: from 3,
            // the pre-step makes 2 and the post-decrement passes 2.
            if (LockUnlockManager.Get_reverse_value() > 0)
            {
                if (reverse_click == true)
                {
                    Reverse_counter--;
                    LockUnlockManager.Set_reverse_value(Reverse_counter--);
                    reverse_click = false;
                    reverse();
                }
            }
        }
		// Time stop: levelcount is parked at 80 for 5 seconds so no per-level descent or win check
		// matches, and the opposing character's animation is paused. check_time 2 blocks another
		// stop until waitforme restores things.
		if(LockUnlockManager.Get_Stopper_value() > 0)
		{
			if(timesave_button_click && check_time == 1)
			{
                check_time = 2;
				timesave_button_click = false;
				saved_levelcount = levelcount;
				levelcount = 80;
				timesave_button_click = false;
				negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = false;
				Timer_counter--;
				LockUnlockManager.Set_Stopper_value(Timer_counter--);

                StartCoroutine("waitforme", 5f);
			}
			
		}

		// The first time levels 5, 9, 12 and 15 are reached, a stored unlock flag is set and the
		// unlock animation is spawned once beside that power-up's button.
		if(levelcount == 5 )
		{
			if(LockUnlockManager.Get_bomb_unlock() == 0)
			{
				LockUnlockManager.Set_bomb_unlock(1);
				Vector3 pos = bomb_pos.transform.position - Vector3.forward * 2.0f;
				Instantiate(power_up_anim,pos,Quaternion.identity);
			}
		}

        if (levelcount == 9)
        {
            if (LockUnlockManager.Get_horizon_unlock() == 0)
            {
                LockUnlockManager.Set_horizon_unlock(1);
                Vector3 pos = horizon_pos.transform.position - Vector3.forward * 2.0f;
                Instantiate(power_up_anim, pos, Quaternion.identity);
            }
        }
        if (levelcount == 12)
        {
            if (LockUnlockManager.Get_vertical_unlock() == 0)
            {
                LockUnlockManager.Set_vertical_unlock(1);
                Vector3 pos = vertical_pos.transform.position - Vector3.forward * 2.0f;
                Instantiate(power_up_anim, pos, Quaternion.identity);
            }
        }
        if(levelcount == 15)
		{
			if(LockUnlockManager.Get_timer_unlock() == 0)
			{
				LockUnlockManager.Set_timer_unlock(1);
				Vector3 pos = timer_pos.transform.position - Vector3.forward * 2.0f;
				Instantiate(power_up_anim,pos,Quaternion.identity);
			}
		}

		if(_shooter)
		{
            SpriteRenderer power_render = _shooter.GetComponent<SpriteRenderer>();
            
                        // A requested power-up changes the shooter's sprite and type only if a
                        // charge is stored; the stored count then falls by one, as traced for
                        // reverse. The request flag is cleared either way.
                        if(checkbomb)
                        {
                            if (LockUnlockManager.Get_Bomb_value() > 0)
                            {
								Bomb_counter--;
								LockUnlockManager.Set_Bomb_value(Bomb_counter--);             
                                power_render.sprite = getBubbleSprite(Bubble.Type.bomb);
                                _shooter.type = Bubble.Type.bomb;

                            }
                            checkbomb = false;

                        }
                        if (checkzapper)
                        {
                            if (LockUnlockManager.Get_Zapper_value() > 0)
                            {
								Zapper_counter--;
								LockUnlockManager.Set_Zapper_value(Zapper_counter--);  
							
                                power_render.sprite = getBubbleSprite(Bubble.Type.zapper);
                                _shooter.type = Bubble.Type.zapper;

                            }
                            checkzapper = false;
                        }
                        if (checkvertical)
                        {
                            if (LockUnlockManager.Get_Vertical_value() > 0)
                            {
								Vertical_counter--;
								LockUnlockManager.Set_Vertical_value(Vertical_counter--);  


                                power_render.sprite = getBubbleSprite(Bubble.Type.vertical);
                                _shooter.type = Bubble.Type.vertical;

                            }
                            checkvertical = false;
                        }
                        if (checkhorizon)
                        {
                            if (LockUnlockManager.Get_Horizon_value() > 0)
                            {
								Horizon_counter--;
								LockUnlockManager.Set_Horizon_value(Horizon_counter--);  

                                power_render.sprite = getBubbleSprite(Bubble.Type.horizon);
                                _shooter.type = Bubble.Type.horizon;

                            }
                            checkhorizon = false;
                        }

		}

        // Loss line: the lowest row's bottom going below -320 ends the level; e.g. top 400 and
        // MaxRow 13 give 400 − 14 × 54 = −356.
        if (_boundRect.top - (_grid.MaxRow + 1) * 54 < -320)
        {
			loseCallback();
        }
        if (!_fired)
        {

		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
		

			
			// Touches are only handled inside this world-space box; aiming itself uses the touch's
			// screen position converted in HandleTouchMoved.
			if(mousePos.x < 398 && mousePos.x > -338 && mousePos.y > -410 && mousePos.y < 359)
			{

                Finger finger;
                finger = new Finger();
                finger.x = touch.position.x;
                finger.y = touch.position.y;


                if (touch.phase == TouchPhase.Began)
                {
                    HandleTouchBegan(finger);
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    // Called when a finger has been dragged across the screen.
                    HandleTouchMoved(finger);
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    // Called when a finger has been lifted from the screen.
                    HandleTouchEnded(finger);
                }

                if (touch.phase == TouchPhase.Canceled)
                {
                    // Called when a finger has been cancelled.
                    HandleTouchCanceled(finger);
                }

			}
		
		}
        }

		
        // Counts Color6 bubbles on the board only for logging; the count is not used for the
        // outcome.
        if (_fired)
        {
           count = 0;
            List<Bubble> bubbles = _grid.GetAllBubbleGrid();

            Debug.Log(bubbles.Count);
            foreach (Bubble bubble in bubbles)
            {
                if (bubble.type == Bubble.Type.Color6)
                {
                    count++;
                }
            }
            Debug.Log("number of specila ball" + count);
            if (count == 0)
            {
                Debug.Log("loseeeeeeeeeeeee");
            }

            // Cleared before any parking this frame, so only a collection made while this shot
            // parks can stop the level-fail check in RemoveBubbles.
            is_specialball1_received = false;

           
            if (active_collider == true)
            {
                _shooter.gameObject.AddComponent<BoxCollider>().size = new Vector3(108f, 108f, 112f);
                
                active_collider = false;
            }
            
            Vector3 shooterPosition = _shooter.transform.position;


            
            float x = shooterPosition.x;
            float y = shooterPosition.y;

            // Advances one step and returns the new position and direction; the returned dx/dy
            // must be kept because wall bounces flip them.
            ParkingStateInfo state = IsFinalParkingIndex(G.bubbleSpeed, collisionEpsilon, x, y, _dx, _dy, true);

            _dx = state.dx;
            _dy = state.dy;
            x = state.x;
            y = state.y;

            if (state.final)
            {
                ParkBubble(new Vector3(x, y));
            }
            else
            {
                _shooter.transform.position = new Vector3(x, y, shooterPosition.z);
            }

            // While color_change.colorchange is set, the flying shooter takes a new random colour
            // from the board every frame.
            if (color_change.colorchange == true)
            {
                Bubble.Type _next_ball_color = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
                SpriteRenderer shooter = _shooter.GetComponent<SpriteRenderer>();
                shooter.sprite = getBubbleSprite(_next_ball_color);
                _shooter.type = _next_ball_color;
            }

        }

        // Runs every frame, so a win or loss is noticed within a frame of the counts or rows
        // changing.
        WinOrLose();
	}

    void reverse()
    {
		// The reverse ends after 5 seconds, when waitandstart sets checktop back to 1 and allows
		// another reverse.
		StartCoroutine("waitandstart", 5f);
    }

    IEnumerator waitandstart(float time)
    {
        yield return new WaitForSeconds(time);
		reverse_click = true;
        checktop = 1;
    }
    void StartFire()
    {
        // Picks the cannon sprite by aim: 70–110° gives id 0, 111° and up gives 1, 69° and below
        // gives 2. An angle between 69 and 70 or between 110 and 111 matches none and keeps the
        // current sprite; character_Stand sets id 3 after 0.3 s.
        if (_shootingAngle >= 70 && _shootingAngle <= 110)
        {
            cannon.GetComponent<tk2dSprite>().spriteId = 0;
            StartCoroutine("character_Stand", 0.3f);
        }
        if (_shootingAngle >= 111)
        {
            cannon.GetComponent<tk2dSprite>().spriteId = 1;
            StartCoroutine("character_Stand", 0.3f);
        }
        if (_shootingAngle <= 69)
        {
            cannon.GetComponent<tk2dSprite>().spriteId = 2;
            StartCoroutine("character_Stand", 0.3f);
        }

        _fired = true;
        active_collider = true;
        // Unit direction from the angle: 90° gives (0, 1), 45° gives about (0.707, 0.707).
        _dx = Mathf.Cos(_shootingAngle * Mathf.Deg2Rad);
        _dy = Mathf.Sin(_shootingAngle * Mathf.Deg2Rad);
        AudioManager.Instance.Play(launchClip);
    }

    /// <summary>
    /// Scans every cell and stops at the first bubble within the touching distance; the flying
    /// shooter is not on the grid yet, so it never matches itself.
    /// </summary>
    bool IsCollidingOthers(Vector3 shooterPosition, float epsilon)
	{
		

		
		// Check if the ball overlaps other balls
		for(int row = G.rows - 1; row >= 0; row--)
		{
			for(int col = 0; col < G.cols; col++)
			{
				// Check if that is any ball
				Bubble bubble = _grid.Get(row, col);
				if(bubble != null)
				{
					// Check the distance to the bubble
					Vector3 otherBubblePosition = bubble.transform.position;

                    if (IsCloseEnough(shooterPosition, otherBubblePosition, epsilon))
                    {
                        return true;
                    }
				}
			}
		}
		
		return false;
	}

    void ParkBubble(Vector3 currentPosition)
    {
        shot_time++;
        // The physics parts are removed 1.8 seconds later, after the bubble has settled in its
        // cell.
        Destroy(_shooter.GetComponent<Rigidbody>(), 1.8f);
        Destroy(_shooter.GetComponent<BoxCollider>(), 1.8f);
        // Get the index
        Index index = Misc.PositionToIndex(_boundRect, currentPosition);
        
        // Position the ball in correct index
        Vector3 newBallPosition = Misc.IndexToPosition(_boundRect, index, -1.0f);
        
        // If the cell is already taken, the method returns before LoadShooterBubble, so _fired
        // stays true and Update keeps processing the flight.
        if (_grid.Get(index) != null)
        {
            D.log("The index ({0}, {1}) should be null, got from position ({2}, {3}).",
                  index.row, index.col, currentPosition.x, currentPosition.y);
            return;
        }

        // A bubble parked at or past the last row ends the level.
        if (index.row + _compressorLevel >= G.rows)
        {
            //End game
            loseCallback();
            return;
        }
        
        // Put ball to the grid
        _shooter.transform.position = newBallPosition;


        _grid.Set(index, _shooter);

        // Order matters: a matching group is removed first, then floating bubbles, then special
        // balls next to the landing cell, and then anything those removals left floating.
        OnChain(index);
        OnUnlink(index);
        Special(index);
        OnUnlink(index);
        
        // Bomb: clears the landing cell and its occupied neighbours, plays the blast effect, then
        // drops anything left floating.
        if (_shooter.type == Bubble.Type.bomb)
        {
            Explode(index);
            Vector3 blastPosition = _shooter.transform.position - Vector3.forward * 2.0f;
            Instantiate(blast, blastPosition, Quaternion.identity);
            AudioManager.Instance.Play(bombClip);
            OnUnlink(index);

        }
        if (_shooter.type == Bubble.Type.zapper)
        {
            Zapperpower(index);
            

            OnUnlink(index);
        }
        // Vertical and horizon power-ups clear the landing cell's column or row; their effect
        // clones are removed by wait1/wait after 0.4 s.
        if (_shooter.type == Bubble.Type.vertical)
        {
            Fire1(index);
            Vector3 verticalPosition = _shooter.transform.position;
            Quaternion rot = Quaternion.Euler(0, 0, 90);
            Instantiate(verticalpower, verticalPosition, rot);
            AudioManager.Instance.Play(verticalClip);
            OnUnlink(index);
            StartCoroutine("wait1", 0.4f);

        }
        if (_shooter.type == Bubble.Type.horizon)
        {
            Fire(index);
            Vector3 horizonPosition = _shooter.transform.position - Vector3.forward * 2.0f;
            Instantiate(horizonpower, horizonPosition, Quaternion.identity);
            AudioManager.Instance.Play(horizonClip);
            OnUnlink(index);
            

            StartCoroutine("wait", 0.4f);
        }
        // Also clears _fired, ending the flight.
        LoadShooterBubble();
    }

    IEnumerator wait(float time)
    {
        yield return new WaitForSeconds(time);
        Destroy(GameObject.Find("horizon(Clone)"));
    }
    IEnumerator wait1(float time)
    {
        yield return new WaitForSeconds(time);
        Destroy(GameObject.Find("vertical(Clone)"));
    }
    public void Special(Index index)
    {
        

        Index[] _final = new Index[20];
        // The neighbour set depends on the edge: columns above 10 or below 1 (not row 0) use
        // one-sided lookups, row 0 uses top lookups (col 0, col 11, or other), and other cells use
        // all neighbours. The 20-slot array is replaced in every branch.
        if (index.col > 10 && index.row != 0)
        {
            _final = Misc.GetLeftUpObj(index);
        }
        else if (index.col < 1 && index.row != 0)
        {
            _final = Misc.GetRightUpObj(index);
        }
        else if ((index.row == 0))
        {
            Debug.Log("check coloum" + index.col);
            if (index.col == 0)
            {
                Debug.Log("check me");
                _final = Misc.GetTopLeftObj(index);
            }
            else if (index.col == 11)
            {
                Debug.Log("check me1");
                _final = Misc.GetTopRightObj(index);
            }
            if (index.col != 0 && index.col != 11)
            {
                Debug.Log("check me2");
                _final = Misc.GetTopObj(index);
            }
        }
        else
        {
            _final = Misc.GetNeighbours(index);
        }

        List<Index> itr = new List<Index>();
        List<Index> itr1 = new List<Index>();

        // The landing cell itself is checked too, so a shot that is a special ball is collected as
        // well.
        itr.Add(index);

        foreach (Index t in _final)
        {
            if (_grid.Get(t) != null)
            {
                itr.Add(t);

            }
        }

        // Making the special ball



        foreach (Index t in itr)
        {
            if (_grid.Get(t) != null && _grid.Get(t).type == Bubble.Type.Color6)
            {
                Vector3 finalpos = _grid.Get(t).transform.position - Vector3.forward * 75f;
                Vector3 specialAnim = _grid.Get(t).transform.position - Vector3.forward * 75f;
                Instantiate(bubble_point_anim, finalpos,Quaternion.identity);
                Instantiate(special_ball_collect_anim, specialAnim, Quaternion.identity);
                Instantiate(special_ball_collect_afteranim, specialAnim, Quaternion.identity);
                // Each special ball found replaces itr1, so only the last one's neighbours reach
                // the removal at the end.
                itr1 = Other(t);
                
                OnUnlink(t);
                // The tag set when the bubble was created picks which count rises; both the
                // per-level count and the persisted total go up.
                if (_grid.Get(t).gameObject.tag == "ring")
                {
                    ring_ball_count++;
					ring_value++;
					LockUnlockManager.Set_save_ring(ring_value);
                }
				if (_grid.Get(t).gameObject.tag == "shoe")
				{
					shoe_ball_count++;
					shoe_value++;
					LockUnlockManager.Set_save_shoe(shoe_value);
				}
				if (_grid.Get(t).gameObject.tag == "crown")
				{
					crown_ball_count++;
					crown_value++;
					LockUnlockManager.Set_save_crown(crown_value);
				}
				if (_grid.Get(t).gameObject.tag == "brooch")
				{
					brooch_ball_count++;
					brooch_value++;
					LockUnlockManager.Set_save_brooch(brooch_value);
				}

                Destroy(_grid.Get(t).gameObject);
                
            }
        }

        // Iterates over a copy so items can be removed from itr1. Special types are spared from
        // falling, and the received flag stops the level-fail check for them.
        foreach (Index t in new List<Index>(itr1))
        {
            if (_grid.Get(t).type == Bubble.Type.Color6 || _grid.Get(t).type == Bubble.Type.Color7)
            {
                is_specialball1_received = true;
                itr1.Remove(t);
            }
        }

        RemoveBubbles(itr1, RemoveType.UnlinkRemoval);

    }
    /// <summary>
    /// Returns the occupied neighbours of index (not index itself), using the same edge rules as
    /// Special, and marks a special ball as received.
    /// </summary>
    public List<Index> Other(Index index)
    {
        is_specialball1_received = true;
        Index[] _final = new Index[20];

        if (index.col > 10 && index.row != 0)
        {
            _final = Misc.GetLeftUpObj(index);
        }
        else if (index.col < 1 && index.row != 0)
        {
            _final = Misc.GetRightUpObj(index);
        }
        else if ((index.row == 0))
        {
            Debug.Log("check coloum" + index.col);
            if (index.col == 0)
            {
                Debug.Log("check me");
                _final = Misc.GetTopLeftObj(index);
            }
            else if (index.col == 11)
            {
                Debug.Log("check me1");
                _final = Misc.GetTopRightObj(index);
            }
            if (index.col != 0 && index.col != 11)
            {
                Debug.Log("check me2");
                _final = Misc.GetTopObj(index);
            }
        }
        else
        {
            _final = Misc.GetNeighbours(index);
        }



        List<Index> itr = new List<Index>();
        foreach (Index t in _final)
        {
            if (_grid.Get(t) != null)
            {
                itr.Add(t);
            }
        }
        Debug.Log("here is the number of other bubble" + itr.Count);
        return itr;
    }

    /// <summary>
    /// Removes the landing cell and its occupied neighbours with the straight-drop effect; empty
    /// neighbour cells are skipped.
    /// </summary>
    public void Explode(Index index)
    {
        Index[] _final = new Index[20];
        if (index.col > 10 && index.row != 0)
        {
            _final = Misc.GetLeftUpObj(index);
        }
        else if (index.col < 1 && index.row != 0)
        {
            _final = Misc.GetRightUpObj(index);
        }
        else if ((index.row == 0))
        {
            Debug.Log("check coloum" + index.col);
            if (index.col == 0)
            {
                Debug.Log("check me");
                _final = Misc.GetTopLeftObj(index);
            }
            else if (index.col == 11)
            {
                Debug.Log("check me1");
                _final = Misc.GetTopRightObj(index);
            }
            if (index.col != 0 && index.col != 11)
            {
                Debug.Log("check me2");
                _final = Misc.GetTopObj(index);
            }
        }
        else
        {
            _final = Misc.GetNeighbours(index);
        }

        List<Index> itr = new List<Index>();
        itr.Add(index);
        foreach (Index t in _final)
        {
            if (_grid.Get(t) != null)
            {
                itr.Add(t);
            }
        }
        RemoveBubbles(itr, RemoveType.UnlinkRemoval);

    }

    /// <summary>
    /// Collects every bubble of zappertype and turns its position into an index, so the whole
    /// colour is cleared with the scatter effect; the zapper's own cell comes first.
    /// </summary>
    public void Zapperpower(Index index)
    {
        List<Bubble> zap = new List<Bubble>();
		
       
		zap.AddRange(_grid.GetSameObj(zappertype));
        List<Index> final = new List<Index>();
        final.Add(index);
        if (zap.Count > 0)
        {
            foreach (Bubble obj in zap)
            {
                Index t = Misc.PositionToIndex(_boundRect, obj.transform.position);

                final.Add(t);

            }
        }
        RemoveBubbles(final, RemoveType.ChainRemoval);
    }

    /// <summary>
    /// Fire clears the landing row and Fire1 the landing column, by the same method: grid bubbles
    /// are mapped back to indices from their positions.
    /// </summary>
    public void Fire(Index ball_index)
    {

        List<Bubble> fire_rowcol = _grid.GetRowElements(ball_index);

        List<Index> final = new List<Index>();
        final.Add(ball_index);
        if (fire_rowcol.Count > 0)
        {
            foreach (Bubble obj in fire_rowcol)
            {
                Index t = Misc.PositionToIndex(_boundRect, obj.transform.position);

                final.Add(t);

            }
        }
        RemoveBubbles(final, RemoveType.ChainRemoval);
    }

    public void Fire1(Index ball_index)
    {
        List<Bubble> fire1_rowcol = _grid.GetColomElements(ball_index);
        List<Index> final = new List<Index>();
        final.Add(ball_index);
        if (fire1_rowcol.Count > 0)
        {
            foreach (Bubble obj in fire1_rowcol)
            {
                Index index = Misc.PositionToIndex(_boundRect, obj.transform.position);

                final.Add(index);

            }
        }
        RemoveBubbles(final, RemoveType.ChainRemoval);
    }

    /// <summary>
    /// Every index must hold a bubble, as _bubble is used without a check. Each one gets a
    /// FallEffect, a star effect and is removed from the grid, in list order.
    /// </summary>
    void RemoveBubbles(List<Index> bubbles, RemoveType type)
    {
        for (int i = 0; i < bubbles.Count; i++)
        {

			Color color_Text = new Color(0.2f, 0.1880f, 0.6190f, 1.0f);
			
            Bubble _bubble = _grid.Get(bubbles[i]);

            switch (type)
            {
			
				// Floating bubbles drop straight (angle 0, speed 0). Losing a collectable this
				// way, with no special ball received this frame, plays the fail prompt and ends
				// the level 2.2 s later.
				case RemoveType.UnlinkRemoval:
				var fallEffect = _bubble.gameObject.AddComponent<FallEffect>();
				fallEffect.gravity = 1500.0f;
                fallEffect.initialAngle = 0.0f;
                fallEffect.initialVelocity = 0.0f;
                fallEffect.lowerLimit = _boundRect.bottom;
				
				if(!is_specialball1_received)
				{
					if(_bubble.gameObject.tag == "ring" ||
					   _bubble.gameObject.tag == "shoe" ||
					   _bubble.gameObject.tag == "crown" ||
					   _bubble.gameObject.tag == "brooch"||
					   _bubble.gameObject.tag == "straberry" )
					{
						level_fail_anim = true;
						if(level_fail_anim)
						{
							level_fail_promt.animation.Play("levelfail_promt_anim");
							level_fail_anim = false;
						}
						StartCoroutine("EndTheGame" , 2.2f);
					}
				}
                
                break;

                // Scatter fall: the first bubble leaves at 15°, the last at 165°, those between at
                // random 15–175°, with speed 100–200. A one-item list gets 15°.
                default:
                var fallEffectChain = _bubble.gameObject.AddComponent<FallEffect>();
                fallEffectChain.gravity = 1500.0f;

                if (i == 0)
                {
                    fallEffectChain.initialAngle = 15.0f;
                }
                else if (i == bubbles.Count - 1)
                {
                    fallEffectChain.initialAngle = 165.0f;
                }
                else
                {
                    fallEffectChain.initialAngle = Random.Range(15.0f, 175.0f);
                }
                fallEffectChain.initialVelocity = Random.Range(100.0f, 200.0f);
                fallEffectChain.lowerLimit = _boundRect.bottom;
                break;

            }
            Vector3 starPosition = _grid.Get(bubbles[i]).transform.position - Vector3.forward * 4.0f;
            Instantiate(after_star_anim, starPosition, Quaternion.identity);
			GameObject star = Instantiate(star_anim, starPosition, Quaternion.identity) as GameObject;
			
			foreach(ParticleSystem comp in star.GetComponentsInChildren<ParticleSystem>())
			{
				comp.startColor = color_Text;
			}
            _grid.Remove(bubbles[i]);

        }
    }

    /// <summary>
    /// Breadth-first flood fill from the landing cell over neighbours of the shooter's type. The
    /// start cell is always included, so a chain of 3 means the shot plus two touching bubbles of
    /// its colour.
    /// </summary>
    List<Index> GetChain(Index startIndex)
	{
		Bubble.Type type = _shooter.type;
		
		List<Index> indices = new List<Index>();
		ClearVisitedList();
		
		// Perform flood filling
		List<Index> queue = new List<Index>();
		queue.Add(startIndex);		
		_visited[startIndex.row, startIndex.col] = true;
		
		while(queue.Count != 0)
		{
			// Pop from queue to process
			Index next = queue[0];
			queue.RemoveAt(0);
			indices.Add(next);
			
			// Check the neighbours
			Index[] neighbours = Misc.GetNeighbours(next);
			foreach(Index t in neighbours)
			{
				if(InNewChain(t, type))
				{
					queue.Add(t);
					_visited[t.row, t.col] = true;
				}
			}
		}
		
		return indices;
	}
	
	void ClearVisitedList()
	{
		for(int row=0; row<G.rows; row++)
		{
			for(int col=0; col<G.cols; col++)
			{
				_visited[row, col] = false;
			}
		}
	}
	
	/// <summary>
	/// Marks every bubble reachable from an occupied top-row cell; anything left unmarked hangs
	/// free and is returned. With an empty top row, every bubble is returned.
	/// </summary>
	List<Index> GetUnlinked()
	{
		// Perform floodfill to mark the linked indices
		List<Index> queue = new List<Index>();
		ClearVisitedList();
		for(int col=0; col<G.cols; col++)
		{
			if(_grid.Get(0, col) != null)
			{
				queue.Add(new Index(0, col));
				_visited[0, col] = true;
			}
		}
		
		while(queue.Count != 0)
		{
			// Pop from queue
			Index next = queue[0];
			queue.RemoveAt(0);
			
			// Check the neighbours
			Index[] neighbours = Misc.GetNeighbours(next);
			foreach(Index n in neighbours)
			{
				if(IsIndexValid(n) && !_visited[n.row, n.col] && _grid.Get(n) != null)
				{
					queue.Add(n);
					_visited[n.row, n.col] = true;
				}
			}
		}
		
		// Every unvisited bubble should be removed
		List<Index> unlinked = new List<Index>();
		for(int row=0; row<G.rows; row++)
		{
			for(int col=0; col<G.cols; col++)
			{
				// Disconnected bubble, add to the list
				if(_grid.Get(row, col) != null && !_visited[row, col])
				{
					unlinked.Add(new Index(row, col));
				}
			}
		}
		
		
		return unlinked;
	}
	
	bool IsIndexValid(Index index)
	{
		return index.row >= 0 && index.row < G.rows && index.col >= 0 && index.col < G.cols;
	}
	
	/// <summary>
	/// A cell joins only if it is in range, not yet visited, occupied and of the same type; type
	/// None joins nothing.
	/// </summary>
	bool InNewChain(Index next, Bubble.Type type)
	{
		if(IsIndexValid(next) && !_visited[next.row, next.col] && _grid.Get(next) != null)
		{
			Bubble nextBubble = _grid.Get(next);
			if(type != Bubble.Type.None && nextBubble.type == type)
			{
				return true;
			}
		}
		return false;
	}
	
	Vector3 GetShooterPosition()
	{
        // Shooter spot sits below the board by a third of a sqrt(3.95)-spaced board height, plus
        // one radius and 97 units; depth -1 keeps it in front.
        float boardHeight = Mathf.Sqrt(3.95f) * (G.rows - 1) * G.radius + G.radius * 2;

		return new Vector3(0.0f, -boardHeight / 3.5f - G.radius - 97, -1.0f);
	}
	
	Vector3 GetNextPosition()
	{
		Vector3 pos = GetShooterPosition();
        // Preview sits radius × 3.848 to the left of and two radii below the shooter spot.
        pos.x -= G.radius * 1.48f * 2.6f;
		pos.y -= G.radius * 2f;
		return pos;
		
	}

	public void LoadShooterBubble()
    {
        
        // With an empty grid no shooter is made, but _fired is still cleared at the end.
        if (_grid && _grid.Count > 0)
        {
            if (_next == null)
            {
                // Create next bubble
                _next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);

                _next.transform.localScale = new Vector3((0.5f), (0.5f), 1.0f);

            }

            // Move the next bubble to the shooter


            _shooter = GetOneBubbleAtPosition(GetShooterPosition(), _next.type);
            // The new shooter stays hidden for 0.2 seconds before waitandactiveshooter shows it.
            _shooter.GetComponent<SpriteRenderer>().enabled = false;

            StartCoroutine("waitandactiveshooter", 0.2f);
            Destroy(_next.gameObject);

            // Create next bubble
            _next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);
        }


        _fired = false;
	}
	
    IEnumerator waitandactiveshooter(float time)
    {
        yield return new WaitForSeconds(time);
        _shooter.GetComponent<SpriteRenderer>().enabled = true;

    }

	Bubble GetOneBubbleAtPosition(Vector3 position, Bubble.Type type = Bubble.Type.None)
	{
        GameObject bubble = Instantiate(ball, position, Quaternion.identity) as GameObject;
		// Type None means a random colour that is still on the board, so new shooters match
		// bubbles that exist.
		if(type == Bubble.Type.None)
		{
			type = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
		}
        // Color6 bubbles get a collectable tag chosen by scene name; Special and RemoveBubbles
        // read this tag.
        if (Application.loadedLevelName == "game play scene 1"&& type == Bubble.Type.Color6)
        {
            bubble.gameObject.tag = "ring";
        }
        if (Application.loadedLevelName == "game play scene 2" && type == Bubble.Type.Color6)
        {
            bubble.gameObject.tag = "shoe";
          
        }
        if (Application.loadedLevelName == "game play scene 3" && type == Bubble.Type.Color6)
        {
            bubble.gameObject.tag = "brooch";
           
        }
        if (Application.loadedLevelName == "game play scene 4" && type == Bubble.Type.Color6)
        {
            bubble.gameObject.tag = "crown";
        }
        
        SpriteRenderer _ball_sprite = bubble.GetComponent<SpriteRenderer>();
        _ball_sprite.sprite = getBubbleSprite(type);
        // A pending power-up flag changes this new bubble's sprite but writes the type to the
        // current _shooter; this bubble's own type is set from type below.
        if (checkbomb == true)
        {
            _ball_sprite.sprite = getBubbleSprite(Bubble.Type.bomb);
            _shooter.type = Bubble.Type.bomb;
            checkbomb = false;
        }
        if (checkzapper == true)
        {
            _ball_sprite.sprite = getBubbleSprite(Bubble.Type.zapper);
            _shooter.type = Bubble.Type.zapper;
            checkzapper = false;
        }
        if (checkvertical == true)
        {

            _ball_sprite.sprite = getBubbleSprite(Bubble.Type.vertical);
            _shooter.type = Bubble.Type.vertical;
            checkvertical = false;
        }
        if (checkhorizon == true)
        {
            _ball_sprite.sprite = getBubbleSprite(Bubble.Type.horizon);
            _shooter.type = Bubble.Type.horizon;
            checkhorizon = false;
        }
        Bubble _bubble = bubble.GetComponent<Bubble>();
        _bubble.type = type;
        
        return _bubble;
    }


    public bool shouldPark = false;
    int count;
    /// <summary>
    /// Moves the bubble one step of speed along (dx, dy). Side walls clamp x and flip dx; the top
    /// edge or touching another bubble marks it to park.
    /// </summary>
    ParkingStateInfo IsFinalParkingIndex(float speed, float epsilon, float x, float y, float dx, float dy, bool playSound = false)
    {
        shouldPark = false;
        float _x = x;
        float _y = y;

        x += dx * speed;
        y += dy * speed;

        // Check the collision off the walls
        if (x < _boundRect.left - 0.5f)
        {
            // Left
            x = _boundRect.left + G.radius;
            dx *= -1;
            if (playSound)
            AudioManager.Instance.Play(reboundClip);
        }

        if (x > _boundRect.right + 38)
        {
            // Right
            x = _boundRect.right - G.radius;
            dx *= -1;
            if (playSound)
            AudioManager.Instance.Play(reboundClip);
        }

        if (y > _boundRect.top - G.radius)
        {
            // Top
            y = _boundRect.top - G.radius;
            shouldPark = true;
        }

        // Check the collision off the other balls, and park the ball
        if (!shouldPark && IsCollidingOthers(new Vector3(x, y), epsilon))
        {
            shouldPark = true;
        }

        if (shouldPark)
        {
            // Check if the x and y is taken
            Index index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
            // Reaching the row count when parking ends the level and returns the unsnapped
            // position.
            if (index.row + _compressorLevel == G.rows)
            {
                // End the game
                loseCallback();
                return new ParkingStateInfo(shouldPark, x, y, dx, dy);
            }
            // If the target cell is taken, steps back along the reverse direction in steps of
            // twice the direction vector until clear of every bubble or back at the start, then
            // snaps to that cell's centre.
            if (_grid.Get(index) != null)
            {
                float testDx = -dx;
                float testDy = -dy;
                while (!Mathf.Approximately(x, _x) || !Mathf.Approximately(y, _y))
                {
                    x += testDx * 2.0f;
                    y += testDy * 2.0f;

                    if (!IsCollidingOthers(new Vector3(x, y), epsilon))
                    {
                        break;
                    }
                }

                index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
                Vector3 pos = Misc.IndexToPosition(_boundRect, index, -1.0f);
                x = pos.x;
                y = pos.y;
            }
        }
        return new ParkingStateInfo(shouldPark, x, y, dx, dy);
    }

    bool IsCloseEnough(Vector3 pos1, Vector3 pos2, float collisionEpsilon)
    {
        float dx = pos1.x - pos2.x;
        float dy = pos1.y - pos2.y;

        // Compares squared distances to avoid a square root; e.g. radius 27 and epsilon 0.82 give
        // a threshold of 44.28, squared 1960.7.
        return (dx * dx + dy * dy) <= (2 * G.radius * collisionEpsilon) * (2 * G.radius * collisionEpsilon);
        
    }

    // Input handling
    public void HandleTouchBegan(Finger f)
    {
        HandleTouchMoved(f);
    }

    public void HandleTouchMoved(Finger f)
    {
        Vector3 touchPosition = Camera.main.ScreenToWorldPoint(new Vector3(f.x, f.y));
        Vector3 shooterPosition = GetShooterPosition();
        // Touches below the shooter are ignored, keeping the aim upward; straight above gives 90°.
        if (touchPosition.y >= shooterPosition.y)
        {

            _shootingAngle = Mathf.Rad2Deg * Mathf.Atan2(touchPosition.y - shooterPosition.y, touchPosition.x - shooterPosition.x);
            _shootingAngle = Mathf.Clamp(_shootingAngle, 0.0f + G.shootingMinAngle, 180.0f - G.shootingMinAngle);
            //Minimum angle - maximum angle


        }
    }

    public void HandleTouchCanceled(Finger f)
    {
    }

    public void HandleTouchEnded(Finger f)
    {
        // No shot is fired while pauseme.test is set.
        if (pauseme.test == false)
        {
            StartFire();
        }
    }

    void OnChain(Index index)
    {
        List<Index> chains = GetChain(index);
        // Three or more connected bubbles of the shot's colour, including the shot itself, are
        // removed with the group sound; otherwise only the stick sound plays.
        if (chains.Count >= 3)
        {

            RemoveBubbles(chains, RemoveType.ChainRemoval);
            AudioManager.Instance.Play(destroyGroupClip);

        }
 				
        else
        {
            AudioManager.Instance.Play(stickClip);
        }
    }

    void OnUnlink(Index index)
    {
        List<Index> unlinked = GetUnlinked();
        RemoveBubbles(unlinked, RemoveType.UnlinkRemoval);
    }
    void WinOrLose()
    {
		
        // Each level has a fixed target of collected special balls. Levels 4–8 count rings, 9–13
        // shoes, 14–18 brooches and 19–23 crowns, with targets 3, 4, 5, 6 and 8 within each band.
        // A count that jumps past the target in one shot wins too.
        if (levelcount == 4 && ring_ball_count >= 3)
        {
            winCallback();

        }
        else if (levelcount == 5 && ring_ball_count >= 4)
        {
            winCallback();
        }
        else if (levelcount == 6 && ring_ball_count >= 5)
        {
            winCallback();
        }
        else if (levelcount == 7 && ring_ball_count >= 6)
        {
            winCallback();
        }
        else if (levelcount == 8 && ring_ball_count >= 8)
        {
            winCallback();
        }
        else if (levelcount == 9 && shoe_ball_count >= 3)
        {
            winCallback();
        }
        else if (levelcount == 10 && shoe_ball_count >= 4)
        {
            winCallback();
        }
        else if (levelcount == 11 && shoe_ball_count >= 5)
        {
            winCallback();
        }
        else if (levelcount == 12 && shoe_ball_count >= 6)
        {
            winCallback();
        }
        else if (levelcount == 13 && shoe_ball_count >= 8)
        {
            winCallback();
        }
        else if (levelcount == 14 && brooch_ball_count >= 3)
        {
            winCallback();
        }
        else if (levelcount == 15 && brooch_ball_count >= 4)
        {
            winCallback();
        }
        else if (levelcount == 16 && brooch_ball_count >= 5)
        {
            winCallback();
        }
        else if (levelcount == 17 && brooch_ball_count >= 6)
        {
            winCallback();
        }
        else if (levelcount == 18 && brooch_ball_count >= 8)
        {
            winCallback();
        }
        else if (levelcount == 19 && crown_ball_count >= 3)
        {
            winCallback();
        }
        else if (levelcount == 20 && crown_ball_count >= 4)
        {
            winCallback();
        }
        else if (levelcount == 21 && crown_ball_count >= 5)
        {
            winCallback();
        }
        else if (levelcount == 22 && crown_ball_count >= 6)
        {
            winCallback();
        }
        else if (levelcount == 23 && crown_ball_count >= 8)
        {
            winCallback();
        }
		else if(_grid.MaxRow + _compressorLevel >= G.rows)
		{
			loseCallback();
		}

		
    }

    void winCallback()
    {
        // game_start_anim makes the win animation spawn and waitme start only once, however many
        // frames the win condition holds.
        if (game_start_anim == true)
        {
            Instantiate(level_win_anim, new Vector3(16.0f, 24.26f, 1.5f), Quaternion.identity);
            Instantiate(level_win_final_anim, new Vector3(16.0f, 24.26f, 1.5f), Quaternion.identity);
            game_start_anim = false;
			StartCoroutine("waitme", 2.8f);			
            
        }
        
    }

    void loseCallback()
    {
        // Unused assets are freed before the level-lost scene (index 6) is loaded.
        Resources.UnloadUnusedAssets();
        Application.LoadLevel(6);

    }

    public Sprite getBubbleSprite(Bubble.Type type)
    {
        // Scene names pick the set of five colour sprites; in any other scene the inspector values
        // of _bubble_1.._bubble_5 are used.
        if (Application.loadedLevelName == "game play scene 1")
        {
       _bubble_1 = ball1; //animalball1r
        _bubble_2 = ball2; //animalball1g
        _bubble_3 = ball3; //animalball1b
        _bubble_4 = ball4; //animalball1v
        _bubble_5 = ball5; //animalball1y
        }
       if (Application.loadedLevelName == "game play scene 2")
        {
      _bubble_1 = ball6; //animalball2r
        _bubble_2 = ball7; //animalball2g
        _bubble_3 = ball8; //animalball2b
        _bubble_4 = ball9; //animalball2v
        _bubble_5 = ball10; //animalball2y
        }
        if (Application.loadedLevelName == "game play scene 3")
        {
        _bubble_1 = ball11; //animalball3r
        _bubble_2 = ball12; //animalball3g
        _bubble_3 = ball13; //animalball3b
        _bubble_4 = ball14; //animalball3v
        _bubble_5 = ball15; //animalball3y
        }
        if (Application.loadedLevelName == "game play scene 4")
        {
        _bubble_1 = ball16; //animalball4r
        _bubble_2 = ball17; //animalball4g
        _bubble_3 = ball18; //animalball4b
        _bubble_4 = ball19; //animalball4v
        _bubble_5 = ball20; //animalball4y
        


    }
		switch(type)
		{
			
			case Bubble.Type.Color1:
			return _bubble_1;
			
			case Bubble.Type.Color2:
			return _bubble_2;
			
			case Bubble.Type.Color3:
			return _bubble_3;
			
		case Bubble.Type.Color4:
			return _bubble_4;

		case Bubble.Type.Color5:
			return _bubble_5;

		case Bubble.Type.Color6:
			return _bubble_6;
			
		// Color7 and Color8 share the same sprite.
		case Bubble.Type.Color7:
			return _bubble_8;
			
			case Bubble.Type.Color8:
			return _bubble_8;
			
			// One random colour from the grid picks both the zapper sprite and the colour that
			// Zapperpower clears.
			case Bubble.Type.zapper:
			zappertype = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
			Sprite[] zappers = { zapper1, zapper2, zapper3, zapper4, zapper5, zapper6, zapper7, zapper8 };
			// The colour's offset from Color1 picks the zapper sprite; a non-colour type returns
			// null.
			return zappertype >= Bubble.Type.Color1 && zappertype <= Bubble.Type.Color8 ? zappers[zappertype - Bubble.Type.Color1] : null;

			case Bubble.Type.bomb:
			return _bubble_9;
			
			case Bubble.Type.horizon:
			return _bubble_10;
			
			case Bubble.Type.vertical:
			return _bubble_11;
            

			default:
			return null;
			
		}
    }
	
	IEnumerator waitme(float time)
	{

		yield return new WaitForSeconds(time);
        // The level number goes up first, so reaching 9, 14, 19 or 24 means a band was just
        // finished. Its achievement adds to the total only if not already earned, and the next
        // mode is unlocked (except after 24).
        levelcount++;
        
        
        if (levelcount == 9)
        {
            if (LockUnlockManager.Get_achivement_ring() == 0)
                LockUnlockManager.Set_total_achivement(LockUnlockManager.Get_total_achivement() + 1);
            LockUnlockManager.Set_achivement_ring(1);

            LockUnlockManager.Set_mode_unlock2(1);            

        }
        

        if (levelcount == 14)
        {
            if (LockUnlockManager.Get_achivement_shoe() == 0)
                LockUnlockManager.Set_total_achivement(LockUnlockManager.Get_total_achivement() + 1);
            LockUnlockManager.Set_achivement_shoe(1);


            LockUnlockManager.Set_mode_unlock3(1);

        }
        

        if (levelcount == 19)
        {
            if (LockUnlockManager.Get_achivement_brooch() == 0)
                LockUnlockManager.Set_total_achivement(LockUnlockManager.Get_total_achivement() + 1);
            LockUnlockManager.Set_achivement_brooch(1);

            LockUnlockManager.Set_mode_unlock4(1);

        }
        

        if (levelcount == 24)
        {
            if (LockUnlockManager.Get_achivement_crown() == 0)
                LockUnlockManager.Set_total_achivement(LockUnlockManager.Get_total_achivement() + 1);
            LockUnlockManager.Set_achivement_crown(1);


        }

        Resources.UnloadUnusedAssets();

		// The bonus from shot_time is added to the stored coins before the next scene (index 5)
		// loads, and the component then stops updating.
		coin_value += bonus_value;
		LockUnlockManager.Set_coin_value(coin_value);
		Resources.UnloadUnusedAssets();
		
		Application.LoadLevel(5);

		
		GetComponent<BubbleManager>().enabled = false;
	}
	
	IEnumerator waitforfire(float timer)
	{
		yield return new WaitForSeconds(timer);
		_fired = false;
	}
    IEnumerator character_Stand(float time)
    {
        yield return new WaitForSeconds(time);
        cannon.GetComponent<tk2dSprite>().spriteId = 3;
    }
	 
	IEnumerator waitforme(float time)
    {

        yield return new WaitForSeconds(time);
		// Ends a time stop: the real level number comes back and a new stop is allowed.
		levelcount = saved_levelcount;
		negetive_character.GetComponent<tk2dSpriteAnimator>().enabled = true;
        check_time = 1;
	
    }

	/// <summary>
	/// A time stop cut short by leaving the scene gives the level number back, as waitforme would.
	/// </summary>
	void OnDestroy()
	{
		if (check_time == 2)
		{
			levelcount = saved_levelcount;
			check_time = 1;
		}
	}
	IEnumerator Destroyrigidbody(float time)
	{
		yield return new WaitForSeconds(time);
		// Finds the object tagged "shotter" and removes its physics parts after the delay.
		GameObject go1 = GameObject.FindWithTag("shotter");
		Destroy(go1.GetComponent<Rigidbody>());
		Destroy(go1.gameObject.GetComponent<BoxCollider>());
	}
	IEnumerator EndTheGame(float time)
	{
		yield return new WaitForSeconds(time);
		loseCallback();
	}

    /// <summary>
    /// Chooses the fall style in RemoveBubbles: UnlinkRemoval drops straight, and any other value
    /// scatters.
    /// </summary>
    public enum RemoveType
    {
        ChainRemoval = 0,
        UnlinkRemoval = 1,
    }
}
