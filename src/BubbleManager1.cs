/*
 * Runs one round of a hex-grid bubble shooter. Start resets flags and calls LoadNextLevel, which
 * picks a layout from levelcount, fills the BubbleGrid and loads the shooter and next bubbles.
 * Each frame Update lowers the compressor and the grid's top bound at a speed set by levelcount,
 * applies pending power-up flags to the shooter, reads touch input to aim and fire, and moves a
 * fired bubble until IsFinalParkingIndex reports a stop. ParkBubble then snaps the bubble to a
 * cell, removes same-type chains of three or more, drops bubbles cut off from row 0, runs any
 * power effect and loads the next shooter. Scene 3 is loaded on a win and scene 4 on a loss.
 */
#define DEBUG_LEVEL_LOG  
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;

/// <summary>
/// Needs a BubbleGrid on the same GameObject, because Start fetches it with GetComponent, and
/// inspector-assigned prefabs, bricks and sprites. Many fields are static, so they keep their
/// values across scene loads. That is why Start sets active_collider and cannan_collider
/// explicitly.
/// </summary>
public class BubbleManager1 : MonoBehaviour 
{
	private float pause_position;
	public GameObject ball, cannon, pop_up, black_shade, score_value, Power_up;
	/// <summary>
	/// levelcount selects both the layout range in LoadNextLevel and the compressor speed in
	/// Update. countme is the running score, raised by 30 for each bubble in a removed chain.
	/// </summary>
	public static int levelcount = 4, countme ;
	/// <summary>
	/// One-shot flags. checkbrick shows the bricks once at levelcount 7, and checkcolor spawns the
	/// ray effect once at levelcount 5.
	/// </summary>
	public bool checkbrick = true, checkcolor = true;
	/// <summary>
	/// At levelcount 4 a laser spawns while this is true. Update sets it back to true once
	/// lasertime passes 550 frames.
	/// </summary>
	public bool checklaser;
	/// <summary>
	/// Seconds between rocket spawns at levelcount 6.
	/// </summary>
	float repeattime = 10;
	public GameObject blast, horizonpower, verticalpower, laseranimation, blastanimation, laserrayanimation;
	public Vector3 pos1, pos2;
	public GameObject brick1, brick2, brick3, brick4, brick5;
	public int timeBeforeNewRoot = 3;
	public GameObject instantiated_obj, rocket, bee_animation;
    /// <summary>
    /// Pending power-up requests. The next Update applies one to the current shooter, or the next
    /// GetOneBubbleAtPosition applies it to a new bubble, and each flag is cleared as it is
    /// applied.
    /// </summary>
    public static bool checkpower, checkzapper, checkvertical, checkhorizon;
	public static bool checkbee = true;
	/// <summary>
	/// 1 means the grid descends at the levelcount speed. 2 means it rises, and waitandstart sets
	/// it back to 1 after 5 seconds.
	/// </summary>
	public static int checktop = 1;
	public static bool powerup = true;
	/// <summary>
	/// Set by StartFire so the flying shooter gets a BoxCollider exactly once per shot.
	/// </summary>
	public static bool active_collider; 
	/// <summary>
	/// Lets levelcount 6 add the cannon's BoxCollider only once.
	/// </summary>
	public static bool cannan_collider = true;
	// compressor
	public GameObject compressor;
	/// <summary>
	/// Contact distance as a fraction of a bubble diameter, used by IsCloseEnough.
	/// </summary>
	public float collisionEpsilon = 0.82f;
	/// <summary>
	/// Added to row indices in every lose check. LoadNextLevel sets it to 0.
	/// </summary>
	private int _compressorLevel;

	/// <summary>
	/// Counted in frames, not seconds. Compression starts only once it passes 40.
	/// </summary>
	private int timer;
	/// <summary>
	/// Frames since the last laser at levelcount 4.
	/// </summary>
	private int lasertime;

    /// <summary>
    /// Aim direction in degrees, where 90 is straight up. HandleTouchMoved clamps it away from
    /// horizontal.
    /// </summary>
    private float _shootingAngle = 90f;
    private float speed = 5f;
	/// <summary>
	/// Seconds accumulated toward the next rocket at levelcount 6.
	/// </summary>
	private float elapstime;
    private int _newRoot;
	private BubbleGrid _grid;
	// current bubble
    public static Bubble _shooter;
	/// <summary>
	/// Holds the old next bubble during a swap so its type can be read after Destroy is requested.
	/// </summary>
	public static Bubble temp;
	//next bubble
	public static Bubble _next;

	/// <summary>
	/// True while the shooter is in flight. Touch input is ignored, and the bubble is stepped each
	/// frame.
	/// </summary>
	public static bool _fired;

	// the bound rect
	private LBRect _boundRect;

	private int removerigid;
    /// <summary>
    /// Colour that the current zapper removes. getBubbleSprite sets it each time it picks a zapper
    /// sprite.
    /// </summary>
    private Bubble.Type zappertype;

	// sounds
	public AudioClip destroyGroupClip,hurryClip, launchClip,loseClip,newRootSoloClip,nohClip,reboundClip,stickClip;
    /// <summary>
    /// Returned by getBubbleSprite: 1 to 8 for colours, 9 for bomb, 10 for horizon, 11 for
    /// vertical.
    /// </summary>
    public Sprite _bubble_1, _bubble_2, _bubble_3, _bubble_4, _bubble_5, _bubble_6, _bubble_7, _bubble_8, _bubble_9, _bubble_10, _bubble_11;
    public Sprite zapper1, zapper2, zapper3, zapper4, zapper5, zapper6, zapper7, zapper8;
	
	/// <summary>
	/// _grid must be fetched before LoadNextLevel, which uses it for layouts and random colours.
	/// </summary>
	private void Start() 
	{
		
		lasertime = 0;
		active_collider = false;
		cannan_collider = true;
		brick1.SetActive (false);
		brick2.SetActive (false);
		brick3.SetActive (false);
		brick4.SetActive (false);
		brick5.SetActive (false);
		pop_up.SetActive (false);
		black_shade.SetActive (false);
		timer = 0;

        _grid = GetComponent<BubbleGrid>();
		// Shared by GetChain and GetUnlinked, and each clears it before its search.
		_visited = new bool[G.rows, G.cols];

		//load the initial level
        cannon.transform.position = new Vector3(GetShooterPosition().x + 1, GetShooterPosition().y - 1, GetShooterPosition().z);
			
		LoadNextLevel();

    }

	/// <summary>
	/// Rebuilds the play field for a new layout. It bumps the level counter, drops the old shooter,
	/// resets the bound rect and the compressor, picks a layout index from levelcount, fills the
	/// grid and loads a shooter.
	/// </summary>
	public void LoadNextLevel() 
	{
        Singleton<Levels>.Instance.current++;


        if (_next != null) 
		{
            _next = null;
        }

        if (_shooter != null) {
            Destroy(_shooter.gameObject);
            _shooter = null;
        }

        _newRoot = 0;

		
		// Hex rows are sqrt(3) radii apart, plus one radius above and one below. With 10 rows of
		// radius 31, height is sqrt(3) * 9 * 31 + 62, about 545.2.
		float width = G.cols * G.radius * 2;
        float height = Mathf.Sqrt(3) * (G.rows - 1)*G.radius + 2 * G.radius;

        // The rect's origin is fixed in world units; its size comes from the grid dimensions
        // above.
        _boundRect = new LBRect(-244, -400, width, height);

        // Places the compressor 4 units below the rect's top, at z 100.
        compressor.transform.position = new Vector3(0, _boundRect.top - 4, 100);
		_compressorLevel = 0;
		Singleton<Levels>.Instance.Load();

        LevelData level;

	    // Integer Random.Range excludes its maximum, so the default is 0 to 2 for any levelcount
	    // not listed below. For 5 to 19, the layouts are 4×(levelcount−4) up to 2 more; for
	    // example, 7 gives 12 to 14. Level 20 is fixed at 65, and 21 to 23 continue the same
	    // formula, for example 21 gives 68 to 70.
	    int rn = UnityEngine.Random.Range(0, 3);

		
		if (levelcount == 5) {
			rn = UnityEngine.Random.Range (4,7);	
		}
		if (levelcount == 6) {
			rn = UnityEngine.Random.Range (8,11);	
		}
		if (levelcount == 7) {
			rn = UnityEngine.Random.Range (12,15);	
		}
		if (levelcount == 8) {
			rn = UnityEngine.Random.Range (16,19);	
		}
		if (levelcount == 9) {
			rn = UnityEngine.Random.Range (20,23);	
		}
		if (levelcount == 10) {
			rn = UnityEngine.Random.Range (24,27);	
		}
		if (levelcount == 11) {
			rn = UnityEngine.Random.Range (28,31);	
		}
		if (levelcount == 12) {
			rn = UnityEngine.Random.Range (32,35);	
		}
		if (levelcount == 13) {
			rn = UnityEngine.Random.Range (36,39);	
		}
		if (levelcount == 14) {
			rn = UnityEngine.Random.Range (40,43);	
		}
		if (levelcount == 15) {
			rn = UnityEngine.Random.Range (44,47);	
		}
		if (levelcount == 16) {
			rn = UnityEngine.Random.Range (48,51);	
		}
		if (levelcount == 17) {
			rn = UnityEngine.Random.Range (52,55);	
		}
		if (levelcount == 18) {
			rn = UnityEngine.Random.Range (56,59);	
		}
		if (levelcount == 19) {
			rn = UnityEngine.Random.Range (60,63);	
		}
		if (levelcount == 20) {
			rn = 65;	
		}
		if (levelcount == 21) {
			rn = UnityEngine.Random.Range (68,71);	
		}
		if (levelcount == 22) {
			rn = UnityEngine.Random.Range (72,75);	
		}
		if (levelcount == 23) {
			rn = UnityEngine.Random.Range (76,79);	
		}
	// If GetLevel returns null, the grid is only reset. LoadShooterBubble then makes a shooter
	// only when _grid.Count > 0.
	level = Singleton<Levels>.Instance.GetLevel(rn);
        _grid.Reset();
        if (level != null) 
		{
            for (int i = 0; i < G.rows; ++i) 
			{
                for (int j = 0; j < G.cols; ++j) 
				{
                    // Each cell holds one character. A '-' leaves the cell empty; any other
                    // character goes through Bubble.CharToType and is placed at that cell's exact
                    // position.
                    char c = level.data[i, j];
					
                    if (c != '-') 
					{
                        Bubble bubble = GetOneBubbleAtPosition(Misc.IndexToPosition(_boundRect, new Index(i, j)), Bubble.CharToType(c));
                        _grid.Set(i, j, bubble);
                    }
                }
            }
        }
        LoadShooterBubble();
    }


    //will check compressor
    private void Update()
	{
		// Exchanges the shooter and next types by recreating both bubbles in place. temp.type can
		// still be read because Unity defers Destroy until the end of the frame.
		if (pauseme.swap == true) {
			pauseme.swap = false;
			temp = _next;
			Destroy(_next.gameObject);
			_next = GetOneBubbleAtPosition (GetNextPosition (), _shooter.type);
			Destroy(_shooter.gameObject);
			_shooter = GetOneBubbleAtPosition (GetShooterPosition (), temp.type);
		}
		lasertime++;
		timer++;
		elapstime += Time.deltaTime;
		// Each levelcount block below uses the same step. pushingSpeed = sqrt(k) × radius / 600
		// per frame moves the compressor down, lowers the rect's top by the same amount, and
		// Recalculate repositions the grid. For example, levelcount 6 has k = 4, so with radius 31
		// the step is 62/600 ≈ 0.103 units per frame.
		if(checktop==1)
		{
		if(timer>40 &&  levelcount == 4){
			if (checklaser) {
				// Estimates the bottom of the lowest row at 54 units per row below the top, then
				// places the laser at a random height between that and −300.
				float y_min = _boundRect.top - ( _grid.MaxRow + 1 )*54;
				print(y_min);
				float y_max = -300;
				float y = UnityEngine.Random.Range (y_min, y_max);
				instantiated_obj = (GameObject)Instantiate(laseranimation, new Vector3(3.9f,y,-4.506851f), Quaternion.identity);
				pos1 = _shooter.transform.position;           
				pos2 = _shooter.transform.position - Vector3.forward * 2;
				// The laser object lives 3 seconds. lasertime restarts so the next laser comes 550
				// frames later.
				Destroy (instantiated_obj, 3);
				lasertime = 0;
				checklaser = false;

				
			}
			if (lasertime > 550)
				checklaser = true;
			
			float pushingSpeed = Mathf.Sqrt(2) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			
			_boundRect.top -= pushingSpeed;
			
			_grid.Recalculate(_boundRect);
		}
		// Spawns the ray effect once, with no timed destroy, then compresses at k = 3.5.
		if(timer>40 &&  levelcount == 5){
			if (checkcolor) {
				float y_min = _boundRect.top - ( _grid.MaxRow + 1 )*54;
				print(y_min);
				float y_max = -300;
				float y = UnityEngine.Random.Range (y_min, y_max);
				instantiated_obj = (GameObject)Instantiate(laserrayanimation, new Vector3(3.9f,y,-4.506851f), Quaternion.identity);
				
				checkcolor = false;
			}
			float pushingSpeed = Mathf.Sqrt(3.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
			
		}
			
		// Besides compressing, this adds a cannon collider once and launches a rocket from a fixed
		// point every repeattime seconds.
		if(timer>40 && levelcount == 6)
		{
			float pushingSpeed = Mathf.Sqrt(4f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
			// The cannon gets its collider once a stage, guarded by the static flag that Start sets.
			if(cannan_collider)
			{
				cannon.gameObject.AddComponent< BoxCollider>().size = new Vector3(2.47f, 3.34f,0.2f);
				cannan_collider = false;
			}
			if(elapstime > repeattime) {
				Vector3 rocket_position = new Vector3(10.7946f, 357.387f, -125.29f);
				Instantiate(rocket, rocket_position, Quaternion.identity);
				
				// Subtracting the interval instead of zeroing keeps the leftover time, so spawns
				// average one per 10 seconds.
				elapstime -= repeattime;
			}
		}
			// Removes the cannon collider added at levelcount 6, and once shows all five bricks
			// and sets powerup to false.
			if (timer > 40 && levelcount == 7) {
				
				Destroy(cannon.gameObject.GetComponent<BoxCollider>());
				float pushingSpeed = Mathf.Sqrt(4.5f) * G.radius / 600.0f;
				compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
				_boundRect.top -= pushingSpeed;
				_grid.Recalculate(_boundRect);
				if (checkbrick) {
					brick1.SetActive (true);
					brick2.SetActive (true);
					brick3.SetActive (true);
					brick4.SetActive (true);
					brick5.SetActive (true);
					powerup = false;
					checkbrick = false;
				}
			}
	



		// The remaining levels differ only in k, which rises from 5.5 at levelcount 8 to 16 at
		// levelcount 23.
		if(timer>40 && levelcount == 8)
		{
			float pushingSpeed = Mathf.Sqrt(5.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer>40 &&  levelcount == 9)
		{
			float pushingSpeed = Mathf.Sqrt(6.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer>40 &&  levelcount == 10)
		{

			float pushingSpeed = Mathf.Sqrt(7.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		
		if(timer>40 &&  levelcount == 11)
		{
			float pushingSpeed = Mathf.Sqrt(8.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 12) 
		{
			float pushingSpeed = Mathf.Sqrt(9.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 13) 
		{
			float pushingSpeed = Mathf.Sqrt(10.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 14) 
		{
			float pushingSpeed = Mathf.Sqrt(11.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 15) 
		{
			float pushingSpeed = Mathf.Sqrt(12f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 16) 
		{
			float pushingSpeed = Mathf.Sqrt(13.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 17) 
		{
			float pushingSpeed = Mathf.Sqrt(14f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 18) 
		{
			float pushingSpeed = Mathf.Sqrt(14.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 19) 
		{
			float pushingSpeed = Mathf.Sqrt(14.9f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 20) 
		{
			float pushingSpeed = Mathf.Sqrt(15.3f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 21) 
		{
			float pushingSpeed = Mathf.Sqrt(15.5f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 22) 
		{
			float pushingSpeed = Mathf.Sqrt(15.8f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		if(timer > 40 && levelcount == 23) 
		{
			float pushingSpeed = Mathf.Sqrt(16f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, -pushingSpeed, 0);
			_boundRect.top -= pushingSpeed;
			_grid.Recalculate(_boundRect);
		}
		}
		// Raises the grid at the k = 16 rate. reverse runs every frame while checktop is 2, so
		// several coroutines start; the first to finish sets checktop to 1 five seconds after the
		// rise began.
		if (checktop == 2)
		{
			float pushingSpeed = Mathf.Sqrt(16f) * G.radius / 600.0f;
			compressor.transform.MoveBy(0.0f, pushingSpeed, 0);
			_boundRect.top += pushingSpeed;
			_grid.Recalculate(_boundRect);
			reverse ();
		}
		
		
		// Converts the waiting shooter in place. If several flags are set in the same frame, each
		// block runs in turn, so horizon's type and sprite win, and all set flags end up cleared.
		if (_shooter) {
			
			SpriteRenderer shooter_renderer = _shooter.GetComponent<SpriteRenderer>();
			
			if (checkpower == true) {
				shooter_renderer.sprite = getBubbleSprite(Bubble.Type.bomb);
                _shooter.type=Bubble.Type.bomb;
                checkpower = false;
			}
            if (checkzapper == true) {
                shooter_renderer.sprite = getBubbleSprite(Bubble.Type.zapper);
                _shooter.type = Bubble.Type.zapper;
                checkzapper = false;
            }
            if (checkvertical == true) {
                shooter_renderer.sprite = getBubbleSprite(Bubble.Type.vertical);
                _shooter.type = Bubble.Type.vertical;
                checkvertical = false;
            }
            if (checkhorizon == true) { 
                shooter_renderer.sprite = getBubbleSprite(Bubble.Type.horizon);
                _shooter.type = Bubble.Type.horizon;
                checkhorizon = false;
            }
        }
        // Loses when the estimated bottom of the lowest row falls below −360. For example, with
        // top 300 and MaxRow 11 it is 300 − 12×54 = −348, which is still safe; MaxRow 12 gives
        // −402 and loses.
        if (_boundRect.top - ( _grid.MaxRow + 1 )*54 < -360)
            loseCallback();
		
		// Only the first touch is read, and only while no shot is in flight.
		if (!_fired && Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			Finger finger = new Finger();
			finger.x = touch.position.x;
            finger.y = touch.position.y;
			
			
			if(touch.phase == TouchPhase.Began)
			{	
				HandleTouchBegan(finger);
			}
			if(touch.phase == TouchPhase.Moved)
			{	
				HandleTouchMoved(finger);
			}
			if(touch.phase == TouchPhase.Ended)
			{	
				HandleTouchEnded(finger);
			}
			if(touch.phase == TouchPhase.Canceled)
			{	
				HandleTouchCanceled(finger);
			}
		}
		
		
		// if the current shooter is moving.
		if (_fired) {
			
			if(active_collider == true)
			{
				_shooter.gameObject.AddComponent<BoxCollider>().size = new Vector3 (108,108,112);
				active_collider = false;
			}
			
			// Gravity is off and rotation is frozen so the body does not pull or spin the bubble;
			// its position is still set directly below.
			_shooter.gameObject.AddComponent<Rigidbody> ();
			_shooter.gameObject.tag = "shotter";
			_shooter.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			_shooter.gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
			
			Debug.Log(_fired);
			Vector3 pos = _shooter.transform.position;
			float x = pos.x;
            float y = pos.y;
			// Moves one step of G.bubbleSpeed along (_dx, _dy). A wall bounce can flip _dx, so the
			// returned direction is kept for the next frame.
			ParkingStateInfo parkingState = IsFinalParkingIndex (G.bubbleSpeed, collisionEpsilon, x, y, _dx, _dy, true);
			_dx = parkingState.dx;
            _dy = parkingState.dy;
            x = parkingState.x;
            y = parkingState.y;
			
			if (parkingState.final) {
				// park current shooter
				ParkBubble(new Vector3(x, y));
			} else {
				_shooter.transform.position = new Vector3(x, y, pos.z);
			}
			// While color_change.colorchange is set, the flying shooter's colour is re-rolled each
			// frame from the colours still in the grid.
			if (color_change.colorchange) {
				Bubble.Type nextType = Bubble.GetRandomColorFromList (_grid.GetAllUniqueTypes ());


				SpriteRenderer shooter_renderer = _shooter.GetComponent<SpriteRenderer> ();
				shooter_renderer.sprite = getBubbleSprite(nextType);
                _shooter.type = nextType;
			}
			WinOrLose();
			
			
		}
	
	}
	/// <summary>
	/// Starts waitandstart by name with a 5-second delay.
	/// </summary>
	private void reverse(){
		
		StartCoroutine ("waitandstart", 5.0F);
		
	}
	IEnumerator waitandstart(float time)
	{
		yield return new WaitForSeconds(time);
		
		checktop = 1;
		
}
	/// <summary>
	/// Turns the angle into a unit direction. For example, 90° gives (0, 1) and 60° gives (0.5,
	/// 0.866).
	/// </summary>
	private void StartFire() 
	{
		_fired = true;
		active_collider = true;
		_dx = Mathf.Cos(_shootingAngle * Mathf.Deg2Rad);
        _dy = Mathf.Sin(_shootingAngle * Mathf.Deg2Rad);
        
        Singleton<AudioManager>.Instance.Play(launchClip);
    }
    
    /// <summary>
    /// Checks every occupied cell, last row first, and returns on the first bubble within contact
    /// distance of the given point.
    /// </summary>
    private bool IsCollidingOthers(Vector3 shooterPosition, float epsilon) {
        for (int row = G.rows - 1; row >= 0; --row) {
            for (int col = 0; col < G.cols; ++col) {
                Bubble bubble = _grid.Get(row, col);
                if (bubble != null) {
                    Vector3 pos = bubble.transform.position;
                    if (IsCloseEnough(shooterPosition, pos, epsilon)) {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Settles a shot. It strips the physics components, snaps the bubble to the nearest cell,
    /// loses if the row is too low, stores it, removes a matching chain, drops cut-off bubbles, and
    /// runs the effect of its power type. Each power calls OnUnlink again because clearing cells
    /// can leave more bubbles floating. The next shooter is loaded last.
    /// </summary>
    private void ParkBubble(Vector3 currentPosition) 
	{
		_shooter.gameObject.tag = "Untagged";
		Destroy (_shooter.GetComponent<Rigidbody>());
		Destroy(_shooter.GetComponent<BoxCollider> ());
        // Rounds the stop point to a cell, then back to that cell's exact centre.
        Index index = Misc.PositionToIndex(_boundRect, currentPosition);
        Vector3 exactPosition = Misc.IndexToPosition(_boundRect, index);
        
        // An occupied target cell is logged and the method returns early, so no new shooter is
        // loaded.
        if (_grid.Get(index) != null) {
            D.log("The index ({0}, {1}) should be null, got from position ({2}, {3}).", 
                            index.row, index.col, currentPosition.x, currentPosition.y);
            return;
        }
		
        if (index.row + _compressorLevel >= G.rows) {
            loseCallback();
            return;
        }
		
		_shooter.transform.position = exactPosition;
        _grid.Set(index, _shooter);
       // GetChain matches on _shooter.type, so a power bubble only chains with bubbles of the same
       // power type.
       OnChain(index);
		
        OnUnlink(index);
		
		if (_shooter.type == Bubble.Type.bomb) {
            print("hi blast");
            Explode(index);
			// The explosion effect is placed 2 units lower on z than the bubble.
			Vector3 pos_for_bomb = _shooter.transform.position - Vector3.forward * 2;
			Instantiate(blast, pos_for_bomb, Quaternion.identity);
            OnUnlink(index);
		}
        
        if (_shooter.type == Bubble.Type.zapper) {
            Zapperpower(index);

            OnUnlink(index);
        }
        
        if (_shooter.type == Bubble.Type.vertical) {
			Fire1(index);
			Vector3 pos_for_vertical = _shooter.transform.position;
			Quaternion vertical_rotation = Quaternion.Euler(0, 0, 90);
			Instantiate(verticalpower, pos_for_vertical, vertical_rotation);
			OnUnlink(index);
			// wait1 removes the effect by its clone name after 0.4 s, so it relies on the prefab
			// being named "vertical".
			StartCoroutine ("wait1", 0.4f);
            
		}
		
        if (_shooter.type == Bubble.Type.horizon) {
			Fire(index);
			Vector3 pos_for_horizon = _shooter.transform.position - Vector3.forward * 2;
			Instantiate(horizonpower, pos_for_horizon, Quaternion.identity);
			OnUnlink(index);
			StartCoroutine ("wait", 0.4f);
		}		
		
		LoadShooterBubble();
    }
	/// <summary>
	/// GameObject.Find returns one match, so each call destroys at most one "horizon(Clone)".
	/// </summary>
	IEnumerator wait(float time)
	{
		yield return new WaitForSeconds(time);
		
		Destroy (GameObject.Find ("horizon(Clone)"));
	}
	IEnumerator wait1(float time)
	{
		yield return new WaitForSeconds(time);
		
		Destroy (GameObject.Find ("vertical(Clone)"));
	}

    /// <summary>
    /// Picks a neighbour set by position: col above 9 uses left-up, col below 1 uses right-up, row
    /// 0 uses top, and any other cell uses the full neighbours. Only occupied neighbours join the
    /// centre cell. They fall with UnlinkRemoval, that is, straight down.
    /// </summary>
    public void Explode(Index index) {
        
        Index[] allObj = new Index[20];
		
		if(index.col>9)
        {
            allObj=Misc.GetLeftUpObj(index);
        }
  else    if(index.col<1)
        { 
            allObj = Misc.GetRightUpObj(index);
        }
  else    if(index.row==0)
        {
            allObj= Misc.GetTopObj(index);
        }
    else
        {
            allObj= Misc.GetNeighbours(index);
        }
		
		
		
		
		List<Index> bubbles = new List<Index>();
        bubbles.Add(index);
        foreach(Index ball in allObj) {
            if (_grid.Get(ball) != null) {
                bubbles.Add(ball);
            }
        }
        print("I am in blast");
        RemoveBubbles(bubbles, RemoveType.UnlinkRemoval);
    }
    /// <summary>
    /// Gathers every grid bubble of zappertype and turns each world position back into an index,
    /// with the landing cell first in the list.
    /// </summary>
    public void Zapperpower(Index index) {
        List<Bubble> totalbubbles = new List<Bubble>();
        totalbubbles.AddRange(_grid.GetSameObj(zappertype));
        List<Index> bubbles = new List<Index>();
        bubbles.Add(index);
        if (totalbubbles.Count > 0) {
            foreach (Bubble zapper in totalbubbles) {
                Index zapper_index = Misc.PositionToIndex(_boundRect, zapper.transform.position);
                bubbles.Add(zapper_index);
            }
        }
        RemoveBubbles(bubbles, RemoveType.ChainRemoval);
    }
	
    /// <summary>
    /// Clears the landing cell plus every bubble GetRowElements returns for that index.
    /// </summary>
    public void Fire(Index ball_index) {
        List<Bubble> totalbubbles = _grid.GetRowElements(ball_index);
        List<Index> bubbles = new List<Index>();
        bubbles.Add(ball_index);
        if (totalbubbles.Count > 0) {
            foreach (Bubble horizon in totalbubbles) {
                Index horizonIndex = Misc.PositionToIndex(_boundRect, horizon.transform.position);
                bubbles.Add(horizonIndex);
            } 
        }
        
        
        RemoveBubbles(bubbles, RemoveType.ChainRemoval);
		
    }
	
	/// <summary>
	/// Clears the landing cell plus every bubble GetColomElements returns for that index.
	/// </summary>
	public void Fire1(Index ball_index) {
        List<Bubble> totalbubbles = _grid.GetColomElements(ball_index);
        List<Index> bubbles = new List<Index>();
        bubbles.Add(ball_index);
        if (totalbubbles.Count > 0) {
            foreach (Bubble colum in totalbubbles) {
                Index columIndex = Misc.PositionToIndex(_boundRect, colum.transform.position);
                bubbles.Add(columIndex);
            } 
        }
        
        
        RemoveBubbles(bubbles, RemoveType.ChainRemoval);
		
    }
	
	
	
    /// <summary>
    /// Chooses how removed bubbles fall in RemoveBubbles.
    /// </summary>
    public enum RemoveType {
        ChainRemoval,
        UnlinkRemoval
    }
    
    /// <summary>
    /// Every index must hold a bubble, because its GameObject is used without a check.
    /// UnlinkRemoval drops bubbles from rest at angle 0 and speed 0. ChainRemoval throws the first
    /// at 15°, the last at 165°, and the others at a random 15 to 175°, each at a random speed of
    /// 100 to 200. All fall until the rect's bottom, and each is then removed from the grid.
    /// </summary>
    private void RemoveBubbles(List<Index> bubbles, RemoveType type) {
        
        for (int i = 0; i < bubbles.Count; ++i) {
            Bubble bubble = _grid.Get(bubbles[i]);
            if (type == RemoveType.UnlinkRemoval) {
                FallEffect fallEffect = bubble.gameObject.AddComponent<FallEffect>();
                fallEffect.gravity = 1500;
                fallEffect.initialAngle = 0;
                fallEffect.initialVelocity = 0;
                fallEffect.lowerLimit = _boundRect.bottom;
            } else {
                FallEffect fallEffect = bubble.gameObject.AddComponent<FallEffect>();
                fallEffect.gravity = 1500;
                
                if (i == 0) {
                    fallEffect.initialAngle = 15;
                } else if (i == bubbles.Count - 1) {
                    fallEffect.initialAngle = 165;
                } else {
                    fallEffect.initialAngle = UnityEngine.Random.Range(15f, 175f);
                }
                fallEffect.initialVelocity =  UnityEngine.Random.Range(100f, 200f);
                fallEffect.lowerLimit = _boundRect.bottom;
            }
            
            _grid.Remove(bubbles[i]);
        }
    }
    
    /// <summary>
    /// Breadth-first search from the start cell over neighbours that share the shooter's type. A
    /// cell is marked visited when queued, so none is added twice. The start cell is always
    /// included whatever its type.
    /// </summary>
    private List<Index> GetChain(Index startIndex) 
	{
        Bubble.Type type = _shooter.type;
        List<Index> chain = new List<Index>();
        ClearVisitedList();
        List<Index> queue = new List<Index>();
        queue.Add(startIndex);
        _visited[startIndex.row, startIndex.col] = true;
        
        while (queue.Count != 0) {
            Index index = queue[0];
            queue.RemoveAt(0);
            
            chain.Add(index);
            Index [] neighbors = Misc.GetNeighbours(index);
            foreach (Index next in neighbors) {
                if (InNewChain(next, type)) {
                    queue.Add(next);
                    _visited[next.row, next.col] = true;
                }
            }
        }
        
        return chain;
    }
    
    private void ClearVisitedList() 
	{
        for (int row = 0; row < G.rows; ++row) {
            for (int col = 0; col < G.cols; ++col) {
                _visited[row, col] = false;
            }
        }
    }
    
    /// <summary>
    /// Breadth-first search seeded with every occupied row-0 cell. Any occupied cell it never
    /// reaches has no path to the top and is returned. An empty grid gives an empty list.
    /// </summary>
    private List<Index> GetUnlinked() 
	{
        List<Index> queue = new List<Index>();
        
        ClearVisitedList();
        for (int col = 0; col < G.cols; ++col) {
			
            if (_grid.Get(0, col) != null) {
                queue.Add(new Index(0, col));
                _visited[0, col] = true;
            }
        }
        
        while (queue.Count != 0) {
            Index index = queue[0];
            queue.RemoveAt(0);
            
            Index [] neighbors = Misc.GetNeighbours(index);
            foreach (Index next in neighbors) {
                if (IsIndexValid(next) && !_visited[next.row, next.col] 
                    && _grid.Get(next) != null) {
                    queue.Add(next);
                    _visited[next.row, next.col] = true;
                }
            }
        }
        
        List<Index> unlinked = new List<Index>();
        for (int row = 0; row < G.rows; ++row) {
            for (int col = 0; col < G.cols; ++col) {
                if (_grid.Get(row, col) != null && !_visited[row, col]) {
                    unlinked.Add(new Index(row, col));
                }
            }
        }
        
        return unlinked;
    }
    
    private bool IsIndexValid(Index index) {
        return index.row >= 0 && index.row < G.rows && index.col >= 0 && index.col < G.cols;
    }
    
    /// <summary>
    /// True only for an in-range, unvisited, occupied cell of the same type. None never matches.
    /// </summary>
    private bool InNewChain(Index next, Bubble.Type type) {
        if (IsIndexValid(next) && !_visited[next.row, next.col] 
            && _grid.Get(next) != null) {
            Bubble bubble = _grid.Get(next);
            if (type != Bubble.Type.None && bubble.type == type) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// With 10 rows and radius 31 the height is about 545.2, so y ≈ −545.2/2.3 − 31 − 47 ≈ −315.0,
    /// at x 0 and z −1.
    /// </summary>
    private Vector3 GetShooterPosition() 
	{
		float height = Mathf.Sqrt(3) * (G.rows - 1)*G.radius + 2 * G.radius;
        // Places the shooter below the grid: the grid height divided by 2.3, plus a radius and a
        // fixed 47.
        return new Vector3(0, -height / 2.3f - G.radius - 47, -1f);
    }
   
    private Vector3 GetNextPosition() 
	{
        Vector3 shooterPosition = GetShooterPosition();
        // Shifts left by 3.848 radii and down by 0.45 radii. With radius 31 that is about 119.3
        // left and 14.0 down, giving roughly (−119.3, −329.0).
        shooterPosition.x -= G.radius * 1.48f*2.6f;
		shooterPosition.y -= G.radius * 0.45f;
        return shooterPosition;
    }
    
    /// <summary>
    /// The new shooter takes the next bubble's type, and a fresh random next bubble replaces it.
    /// Only the first next bubble is scaled to half size. Nothing is created when the grid is
    /// empty, but _fired is cleared in every case.
    /// </summary>
    public void LoadShooterBubble() 
	{

        if (_grid && _grid.Count > 0)
		{
           	if (_next == null) 
			{
				_next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);
				_next.transform.localScale = new Vector3(0.5f,0.5f,1f);
          }
			
			
			_shooter = GetOneBubbleAtPosition(GetShooterPosition(), _next.type);
			
			Destroy(_next.gameObject);
			_next = GetOneBubbleAtPosition(GetNextPosition(), Bubble.Type.None);
        }
        _fired = false;
    }

	
	/// <summary>
	/// A None type becomes a random colour present in the grid. Any pending power flag then
	/// overrides the requested type, including for bubbles placed while building a layout, and is
	/// cleared.
	/// </summary>
	private Bubble GetOneBubbleAtPosition(Vector3 position, Bubble.Type type=Bubble.Type.None) 
	{
      GameObject obj = Instantiate(ball, position, Quaternion.identity) as GameObject;
		if (type == Bubble.Type.None) {
			type = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
		}

        SpriteRenderer bubble_renderer = obj.GetComponent<SpriteRenderer> ();
        bubble_renderer.sprite = getBubbleSprite(type);
		  if (checkpower == true) {
			  bubble_renderer.sprite = getBubbleSprite(Bubble.Type.bomb);
              type = Bubble.Type.bomb;
              checkpower = false;
			}
        if (checkzapper == true)
        {
            bubble_renderer.sprite = getBubbleSprite(Bubble.Type.zapper);
            type = Bubble.Type.zapper;
            checkzapper = false;
        }
        if (checkvertical == true)
        {
            bubble_renderer.sprite = getBubbleSprite(Bubble.Type.vertical);
            type = Bubble.Type.vertical;
            checkvertical = false;
        }
        if (checkhorizon == true)
        {
            bubble_renderer.sprite = getBubbleSprite(Bubble.Type.horizon);
            type = Bubble.Type.horizon;
            checkhorizon = false;
        }
        Bubble bubble = obj.GetComponent<Bubble>();
        bubble.type = type;
        return bubble;
    }

	
	/// <summary>
	/// Advances one step, clamps and reflects at the side walls, and stops at the top bound or on
	/// contact. For example, x past the right edge is set to right − radius, and dx 0.5 becomes
	/// −0.5. On a stop whose cell is occupied, it backs off in steps of twice the direction until
	/// it is clear or back at the old point, then snaps to that cell.
	/// </summary>
	private ParkingStateInfo IsFinalParkingIndex(float speed, float epsilon, float x, float y, float dx, float dy, bool playSound=false) 
	{
        bool isFinal = false;
        
        float oldX = x;
        float oldY = y;
        
        x += dx * speed;
        y += dy * speed;
        
        if (x < _boundRect.left + G.radius) {
            x = _boundRect.left + G.radius;
            dx *= -1;
            if (playSound) 
			{
                Singleton<AudioManager>.Instance.Play(reboundClip);
            }
        }
         
        if (x > _boundRect.right - G.radius) {
            x = _boundRect.right - G.radius;
            dx *= -1;
            if (playSound) 
				
			{
                              Singleton<AudioManager>.Instance.Play(reboundClip);
            }
        }
        
        // check position
        if (y > _boundRect.top - G.radius) { // reach the top bound
            y = _boundRect.top - G.radius;
            isFinal = true;
        }
        
        if (!isFinal && IsCollidingOthers(new Vector3(x, y), epsilon)) {
            isFinal = true;
        }
        
        if (isFinal) {
            
            // check final index again
            Index index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
            // Reaching the row just past the grid, after adding _compressorLevel, ends the round
            // here.
            if (index.row + _compressorLevel == G.rows) {
                loseCallback();
                return new ParkingStateInfo(isFinal, x, y, dx, dy);
            }
            
            if (_grid.Get(index) != null) {
                while (!Mathf.Approximately(x, oldX) || !Mathf.Approximately(y, oldY)) {
                    x -= dx * 2;
                    y -= dy * 2;
                    if (!IsCollidingOthers(new Vector3(x, y), epsilon)) {
                        break;
                    }
                 }
                index = Misc.PositionToIndex(_boundRect, new Vector3(x, y));
                Vector3 pos = Misc.IndexToPosition(_boundRect, index);
                x = pos.x;
                y = pos.y;
            }
        }
        
        return new ParkingStateInfo(isFinal, x, y, dx, dy);
    }
    
    private bool IsCloseEnough(Vector3 pos1, Vector3 pos2, float collisionEpsilon) {
        float dx = pos1.x - pos2.x;
        float dy = pos1.y - pos2.y;
        // Compares squared distances, so no square root is needed. With epsilon 0.82 two bubbles
        // touch once their centres are within 1.64 radii, about 50.8 units for radius 31.
        return (dx * dx + dy * dy <= (2 * G.radius * collisionEpsilon) * (2 * G.radius * collisionEpsilon));
    }

    /// <summary>
    /// Aims on the first contact, so a tap without movement still sets the angle.
    /// </summary>
    public void HandleTouchBegan(Finger f)
    {
        HandleTouchMoved(f);
    }
    
    /// <summary>
    /// Touches below the shooter are ignored. For example, a touch 100 up and 100 right of the
    /// shooter gives 45°, which is clamped to [shootingMinAngle, 180 − shootingMinAngle]. The
    /// cannon is rotated by angle − 90, so straight up means no rotation.
    /// </summary>
    public void HandleTouchMoved(Finger f)
    {
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(new Vector3(f.x,f.y));
        Vector3 shooterPosition = GetShooterPosition();

        if (mousePosition.y >= shooterPosition.y) {
            _shootingAngle = Mathf.Rad2Deg * Mathf.Atan2(mousePosition.y - shooterPosition.y, 
                                                 mousePosition.x - shooterPosition.x);
            _shootingAngle = Mathf.Clamp(_shootingAngle, 0f + G.shootingMinAngle, 180f - G.shootingMinAngle);
            
			cannon.transform.rotation = Quaternion.Euler(0,0,_shootingAngle-90);
		}
    }
    
    public void HandleTouchCanceled(Finger f)
    {

		
    }
    
    public void HandleTouchEnded(Finger f)
    {
		// Release fires unless pauseme.test is true.
		if(pauseme.test == false)
        StartFire();
    }

    /// <summary>
    /// A chain of three or more scores 30 per bubble, so four bubbles add 120, and is thrown off. A
    /// smaller chain only plays the stick sound.
    /// </summary>
    private void OnChain(Index index) 
	{
		
        List<Index> chain = GetChain(index);
        if (chain.Count >= 3) 
		{
			
            countme+=(chain.Count*30);
			score_value.GetComponent<TextMesh> ().text =countme.ToString();
            RemoveBubbles(chain, RemoveType.ChainRemoval);
           	Singleton<AudioManager>.Instance.Play(destroyGroupClip);
        } 
		else 
		{
                       Singleton<AudioManager>.Instance.Play(stickClip);
        }
    }
    
    /// <summary>
    /// The index is not used; floating bubbles are found across the whole grid.
    /// </summary>
    private void OnUnlink(Index index) 
	{
        List<Index> unlinked = GetUnlinked();
        RemoveBubbles(unlinked, RemoveType.UnlinkRemoval);
    }

    /// <summary>
    /// An empty grid wins. A lowest row at or past G.rows, after adding _compressorLevel, loses.
    /// </summary>
    private void WinOrLose() 
	{
        
        if (_grid.Count == 0) {
            winCallback();
            return;
        }
        
        if (_grid.MaxRow + _compressorLevel >= G.rows) {
            loseCallback();
            return ;
        }
    }
    
    /// <summary>
    /// Loads scene 3 after a 1-second delay through waitme.
    /// </summary>
    private void winCallback() 
	{
        StartCoroutine("waitme", 1f);
    }
    
    /// <summary>
    /// Unloads unused assets and loads scene 4 at once.
    /// </summary>
    private void loseCallback() 
	{
        Resources.UnloadUnusedAssets();
		

		
		Application.LoadLevel(4);
        
   }
    
    private bool[,] _visited;
    /// <summary>
    /// Flight direction, set by StartFire and flipped on wall bounces.
    /// </summary>
    private float _dx;
    private float _dy;
    /// <summary>
    /// Maps a type to its sprite. For zapper it picks a random colour present in the grid, stores
    /// it in zappertype and returns that colour's zapper sprite, so every call re-rolls the
    /// zapper's target. None, or any type without a case, returns null.
    /// </summary>
    public Sprite getBubbleSprite(Bubble.Type type) {
        switch (type)
        {
            case Bubble.Type.Color1: return _bubble_1;
            case Bubble.Type.Color2: return _bubble_2;
            case Bubble.Type.Color3: return _bubble_3;
            case Bubble.Type.Color4: return _bubble_4;
            case Bubble.Type.Color5: return _bubble_5;
            case Bubble.Type.Color6: return _bubble_6;
            case Bubble.Type.Color7: return _bubble_7;
            case Bubble.Type.Color8: return _bubble_8;
            case Bubble.Type.bomb: return _bubble_9;
            case Bubble.Type.horizon: return _bubble_10;
            case Bubble.Type.vertical: return _bubble_11;
            case Bubble.Type.zapper:
                Bubble.Type nextType = Bubble.GetRandomColorFromList(_grid.GetAllUniqueTypes());
                     switch (nextType) {
                        case Bubble.Type.Color1:
                            zappertype = Bubble.Type.Color1;
                            return zapper1;
                        case Bubble.Type.Color2:
                            zappertype = Bubble.Type.Color2;
                            return zapper2;
                        case Bubble.Type.Color3:
                            zappertype = Bubble.Type.Color3;
                            return zapper3;
                        case Bubble.Type.Color4:
                            zappertype = Bubble.Type.Color4;
                            return zapper4;
                        case Bubble.Type.Color5:
                            zappertype = Bubble.Type.Color5;
                            return zapper5;
                        case Bubble.Type.Color6:
                            zappertype = Bubble.Type.Color6;
                            return zapper6;
                        case Bubble.Type.Color7:
                            zappertype = Bubble.Type.Color7;
                            return zapper7;
                        case Bubble.Type.Color8:
                            zappertype = Bubble.Type.Color8;
                            return zapper8;

                    }break;
        }  
            
        return null;
    }
   

	IEnumerator waitme(float time) {
		yield return new WaitForSeconds(time);


        Resources.UnloadUnusedAssets ();
		Application.LoadLevel(3);
	}
	/// <summary>
	/// Clears _fired after the given delay.
	/// </summary>
	IEnumerator waitforfire(float timer) {
		yield return new WaitForSeconds(timer);
		
		_fired = false;
		
	}





}
