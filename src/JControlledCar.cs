/*
 * Runs one truck level. Awake looks up the scene's UI textures and hazards, sizes them to the
 * screen, hides the panels and parses the level number from the scene name. Each frame, Update
 * reads input that other classes publish in static fields, turns it into steering and throttle,
 * shifts gears when automatic and passes both to HandleMotor. Collisions and triggers decide
 * failure or completion, and OnGUI's start button unlocks the truck. Static fields such as
 * levelfail, currentlevel, GameCam and levelfailpage let the static LevelFail run from anywhere,
 * but only after Awake and Start have filled them.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Player-driven truck built on JCar; it adds input mapping, automatic shifting, level flow and the
/// in-game GUI.
/// </summary>
public class JControlledCar : JCar
{    
	bool isaccelarate;
	bool isbrake;
	float steeringangle;
	bool isreverse;
    bool levelcomplete;
	string Gearvalue;
	/// <summary>
	/// Camera mode cycled by the OnGUI camera button between 1 and 3; value 2 is skipped.
	/// </summary>
	public static int camview;
	bool ispark;

	GameObject driver;
	/// <summary>
	/// Published every frame in Update for other scripts to read.
	/// </summary>
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;
	public static bool finshpointnogoods;
	public static int currentlevel;
	string levelname;
	GameObject pausebg;
	public static bool levelfail = false;
	public static bool gamepause;
	public GUIStyle pauseStyle;
	public GUITexture pausesymbol;
	public Texture2D camsymbol;
	Vector3 pausePos = new Vector3 (0, 0, 1);
	Vector3 _boardpos = new Vector3 (0.25f, 0.2f, 1);
	Vector3 _pauseposkk = new Vector3 (0, 0, 1);

	public Texture2D startBtn;
	GameObject blast;
	float buttonwidth;
	float buttonheight;
	float pageres;
	float minscreen;
	GameObject light;
	/// <summary>
	/// Toggled with the G key; when false, gears change only through Page Up and Page Down.
	/// </summary>
	public bool automatic = true;
	GUITexture bombdetails;
	bool isstarted;
	public static GameObject HelpPop;
	GameObject blastsound;
	GameObject standbyobj;
	public static  GameObject CubeCamara;
	public static GameObject topviewcamera;
	public static GameObject levelfailpage;
	public static GameObject GameCam;
	public static GameObject Sound_LevalFail;
	/// <summary>
	/// RPM thresholds for automatic shifting in Update.
	/// </summary>
	public float shiftDownRPM=1500;
	public float shiftUpRPM=2700;
	private float RandVals;
	bool canStopForce;
	public static bool landmite;
	bool obsOnTruck= false;
	/// <summary>
	/// Set true by the start button; the camera button in OnGUI is drawn only while it is true.
	/// </summary>
	public static bool disableLoadDrag = false ;
	GameObject fallingston;
	GameObject fallingston1;
	GameObject fallingston2;
	public static GUITexture levelfailbg;
	GUITexture replay;
	GUITexture homebtn;
	GUITexture mgamesbtn;
	int tempCount;
	bool cube1Hit = false;
	bool cube2Hit = false;
	bool cube3Hit = false;

	public static bool started = false;
	public static bool ispaused = false;
	GUIStyle startBtnStyle;
	Texture2D startBtnTex;
	/// <summary>
	/// Stays true until the start button is pressed; while true, Update keeps the rigidbody
	/// kinematic.
	/// </summary>
	bool showStart =true;
	/// <summary>
	/// Unity runs Awake before Start, so currentlevel is already parsed here; LevelFail relies on
	/// GameCam and Sound_LevalFail found below.
	/// </summary>
	void Start()
	{
		gameConfigs.mee.runActions(LoadXML.INGAME_page , currentlevel);
		print ("tracer INGAME_page"+levelfail);
		StartBase ();
		GameCam = GameObject.Find ("Main Camera").gameObject;
		Sound_LevalFail = GameObject.Find ("Sound_LevalFail").gameObject;
	}

	void Awake()
	{
		CubeCamara = GameObject.Find ("CubeCamara");
		topviewcamera =GameObject.Find ("topviewcamera");
		ispaused = false;

		standbyobj=GameObject.Find("standby");	
		levelfailpage=GameObject.Find("levelfailpage");

		levelfailbg=GameObject.Find("levelfailbg").guiTexture;
		// buttoncalculations gets the texture's authored size against a 1280x480 reference; both
		// width and height of the inset below are derived from Screen.width.
		guiControl.buttoncalculations(levelfailbg.gameObject.guiTexture.pixelInset.width,levelfailbg.gameObject.guiTexture.pixelInset.height,1280,480);
		levelfailbg.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		replay=GameObject.Find("replay").guiTexture;
		guiControl.buttoncalculations(replay.gameObject.guiTexture.pixelInset.width,replay.gameObject.guiTexture.pixelInset.height,1280,480);

		replay.pixelInset=new Rect(Screen.width/6.5f,Screen.width/6.2f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		homebtn=GameObject.Find("homebtn").guiTexture;
		guiControl.buttoncalculations(homebtn.gameObject.guiTexture.pixelInset.width,homebtn.gameObject.guiTexture.pixelInset.height,1280,480);

		homebtn.pixelInset=new Rect(Screen.width/30,Screen.width/25,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		mgamesbtn=GameObject.Find("mgamesbtn").guiTexture;
		guiControl.buttoncalculations(mgamesbtn.gameObject.guiTexture.pixelInset.width,mgamesbtn.gameObject.guiTexture.pixelInset.height,1280,480);

		mgamesbtn.pixelInset=new Rect(Screen.width/4.3f,Screen.width/22,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		// Hidden only after it was found, because GameObject.Find skips inactive objects;
		// LevelFail re-enables it through the stored reference.
		levelfailpage.gameObject.SetActive(false);;
		isstarted=false;
		camview=1;
		pausesymbol= GameObject.Find("pause").guiTexture;
		guiControl.buttoncalculations(pausesymbol.gameObject.guiTexture.pixelInset.width,pausesymbol.gameObject.guiTexture.pixelInset.height,1280,480);

		pausesymbol.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		pausebg=GameObject.Find("PauseScreen").gameObject;
		pausebg.gameObject.SetActive(false);

		ispark=false;
		disableLoadDrag = false; 

		// Scene names are expected to be five characters followed by the level number, e.g.
		// "LEVEL7" gives "7" and currentlevel 7; int.Parse throws on any other suffix.
		levelname=Application.loadedLevelName;
		string s= levelname.Substring(5);
		currentlevel=int.Parse(s);

		// The help popup exists only in level 1; the start button fades it out and destroys it.
		if(currentlevel==1)
		{
			HelpPop=GameObject.Find("helpPop");
			guiControl.buttoncalculations(HelpPop.gameObject.guiTexture.pixelInset.width,HelpPop.gameObject.guiTexture.pixelInset.height,1280,480);		
			HelpPop.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		}
			

		startBtnTex=Resources.Load("startBtn") as Texture2D;
		

		levelfail=false;
		landmite=false;
		light=GameObject.Find("Light");
		// The light is on only in levels 4, 6 and 8.
		if(currentlevel==4 || currentlevel==6 || currentlevel ==8)
		{		
			light.gameObject.SetActive(true);		
		}
		else
		{		
			light.gameObject.SetActive(false);
		}

		blast=GameObject.Find("Blast Prefab");

		// The falling stones are looked up while active, like the panels, and hidden until a
		// stonehitter trigger drops them.
		fallingston=GameObject.Find("fallingston");
		fallingston1=GameObject.Find("fallingston1");
		fallingston2=GameObject.Find("fallingston2");
		fallingston.SetActive(false);
		fallingston1.SetActive(false);
		fallingston2.SetActive(false);

		pausesymbol.gameObject.SetActive(false);

	}
	void Update()
	{
	 
	// Checked every frame; the levelfail guard makes this fire once.
	if(selectlevel.goodscount<=0 && levelfail==false)
	{
		print("GameOverrrrrrrrrrrrrrrrrrrrrr" +selectlevel.goodscount);
		
		LevelFail();
	}

		if (Input.GetKeyDown("page up")) ShiftUp();
		if (Input.GetKeyDown("page down")) ShiftDown();
		
		if (Input.GetKeyDown("g")) automatic = !automatic;
		// Cycles the driven wheels Front to All to Back to Front, then zeroes every wheel's
		// torques so the axle that was just switched off keeps none.
		if (Input.GetKeyDown("t")) 
		{     
		       switch (wheelDrive) 
		       {
			    	case JWheelType.Front: wheelDrive = JWheelType.All; break;
			    	case JWheelType.Back: wheelDrive = JWheelType.Front; break;
			    	case JWheelType.All: wheelDrive = JWheelType.Back; break;
		       }
		
			foreach(WheelData wheel in wheels) {
				WheelCollider c = wheel.col;
				c.motorTorque = 0; c.brakeTorque = 0;
			}
		}


		// Looked up again every frame.
		driver= GameObject.Find("Driverposition");
		drivepos=driver.transform.position;
		driverrotation=transform.rotation;
		isaccelarate=multitouch.accelG;
		isbrake=multitouch.deAccelG;
		steeringangle=steering.angle;
		isreverse=changetexture.swipegear;
		ispark=changetexture.park;
		timeseconds=-newsmoothfollow.roundedRestSeconds;

		
		
		// f is steering, b is throttle; negative b drives forward (-4) and positive b reverses
		// (2.8).
		float f = 0;		float b = 0;
		
	
		if (isaccelarate) 
		{
			rigidbody.drag=0.5f;
			
			if(isreverse==true)
			{
				b = 2.8f; 
				
			}
			else
			{
				 b = -4; 	
			}	
		} 
		
		else if(isbrake && b>=0) 
		{
			rigidbody.drag=1.5f;
			float downby=b/4;
			b-=downby; 
		}
		
		// The angle is clamped to ±100 and scaled by 150 with its sign flipped, e.g. 150 clamps to
		// 100 and gives f = -0.667, while -30 gives f = 0.2.
		f = -(Mathf.Clamp (steeringangle, -100, 100) / 150);

	
		// At most one shift per frame: gear 1 with negative b shifts down, gear 0 with positive b
		// shifts up, otherwise RPM above shiftUpRPM with positive b shifts up, or RPM below
		// shiftDownRPM above gear 1 shifts down.
		if(automatic && CurrentGear == 1 && b < 0)
			ShiftDown();
		else if(automatic && CurrentGear == 0 && b > 0)
			ShiftUp();
		else
			if (automatic && MotorRPM > shiftUpRPM && b > 0)	ShiftUp();
		else
			if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1) ShiftDown();
		
		// In gear 0 the throttle sign is inverted, e.g. -4 becomes 4, before it reaches
		// HandleMotor.
		if(automatic && CurrentGear == 0) b = -b;
		
		HandleMotor(f, b);
		

		// Taps are ignored while the more-games web view is showing.
		if(Input.GetMouseButtonDown(0))
		{
			if(WebViewTest.ismoreGamesShowing==false)
			MovementControl(Input.mousePosition);

		}


		if(showStart)
		{

			rigidbody.isKinematic = true;	
		}
		
		checkForBlast();
	}


	void checkForBlast()
	{
	}

	void OnCollisionEnter(Collision col)
	{
		// Collisions are matched by object name only.
		if(col.gameObject.name=="road_DeadPoint")
		{
			
			print("Level fail landmite");
			LevelFail();
		}
		if(col.gameObject.name=="Destination")
		{
			levelcomplete=true;
            print(currentlevel + "=lvl==goods" + selectlevel.goodscount);
			// mingoods is indexed from zero, so level 3 uses mingoods[2].
			if(selectlevel.goodscount>=selectlevel.mingoods[currentlevel - 1])
			{
				// Level 15 and above load the win scene instead of the level-complete scene.
				if(currentlevel>=15)
				{
					Application.LoadLevel("Gamewin");
				}
				else
				{
					Application.LoadLevel("levelcomplete");
				}

			}
			else
			{
				print(selectlevel.goodscount + "there is no minimum  goods in truckk" + selectlevel.mingoods[currentlevel-1]);
				// This path loads a separate "levelfail" scene instead of showing the in-scene
				// fail page that LevelFail uses.
				levelfail=true;
				finshpointnogoods=true;
				Application.LoadLevel("levelfail");
			}


		}
		if(col.gameObject.name=="mine")
		{
			print("blast effect");
		}

	}


	/// <summary>
	/// Static so hazards and Update can call it; it needs Awake and Start to have run.
	/// Time.timeScale 0 freezes the game, and only the home and replay buttons set it back to 1.
	/// </summary>
	public static void LevelFail()
    {
		levelfail=true;
		disableLoadDrag=false;
		multitouch.controls.SetActive(false);
		levelfailpage.gameObject.SetActive(true);
		GameCam.audio.Stop ();
		Sound_LevalFail.audio.Play();
		print("LevelFailed: "+levelfail);
        gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page, currentlevel);
		Time.timeScale=0;
        

	}

	public static void Ad_LeveFail_RunAction()
	{
	}

	void OnTriggerEnter(Collider cold)
	{
		if(cold.gameObject.name=="road_DeadPoint")
		{
			LevelFail();
		}
		// Destroying the trigger makes each stone drop only once.
		if(cold.gameObject.name=="stonehitter")
		{	Destroy(cold.gameObject);
			fallingston.gameObject.SetActive(true);
			print("now truuuuu");
		}
		if(cold.gameObject.name=="stonehitter1")
		{	Destroy(cold.gameObject);
			fallingston1.gameObject.SetActive(true);
			print("now truuuuu");
		}
		if(cold.gameObject.name=="stonehitter2")
		{	Destroy(cold.gameObject);
			fallingston2.gameObject.SetActive(true);
			print("now truuuuu");
		}


		// Each cube only sets its own flag.
		if(cold.gameObject.name=="Cube1")
		{
			cube1Hit = true;
			print("tempCount"+tempCount);
		}
		if(cold.gameObject.name=="Cube2")
		{
			cube2Hit = true;
			print("tempCount"+tempCount);
		}
		if(cold.gameObject.name=="Cube3")
		{
			cube3Hit = true;
			print("tempCount"+ tempCount);
		}
		}

	/// <summary>
	/// Hit-tests one tap against the GUITexture buttons; several checks can match the same tap.
	/// </summary>
	void MovementControl(Vector2 position) {



 		// Pausing needs the level to be started and the fail page hidden; camera mode 3 is reset
 		// to 1, time stops and audio is muted.
 		if(pausesymbol.GetScreenRect().Contains(position) && started && levelfailpage.activeInHierarchy==false)
 		{
            ispaused = true;
            if (camview == 3)
                camview = 1;
 			pausebg.gameObject.SetActive(true);

			Time.timeScale=0;

			if(AudioListener.volume!=0)
 			{
 				AudioListener.volume=0;
 			}
 			
 		}
		


		// The home, more-games and replay buttons respond only while the fail page is visible.
		if(homebtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy==true)
		{   
		    Time.timeScale=1;
		    Application.LoadLevel("MenuScene");
			print("Home Btn Pressed in Level Fail");
		}
		if(mgamesbtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy==true)
		{  
			gameConfigs.moreGames();
		}
		if(replay.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy==true)
		{  
			Time.timeScale=1;		    	
			print("replay Btn Pressed in Level Fail");
			// Replay reloads the goods and time limit for selectlevel.kkcurrentlevel, then names
			// "LEVEL" plus the level number as the scene the Loading scene should open.
			selectlevel.goodscount=selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			print(selectlevel.goodscount+"==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			Loading.levelName="LEVEL"+currentlevel;
			ispaused=false;
			print("Current Level :"+currentlevel);

			Application.LoadLevel("Loading");
			
		}

		}

	private IEnumerator wait(float sec)
	{
		yield return new WaitForSeconds(sec);
	}	 
	void OnGUI() {

		// A style with no padding, so the button textures fill their rects.
		GUIStyle camtex=new GUIStyle();
		camtex.padding=new RectOffset(0,0,0,0);
		// The camera button goes 1 to 3 to 1 and does nothing while paused.
		if(disableLoadDrag==true){
			if(GUI.Button(new Rect(Screen.width/90,Screen.height/50,Screen.width/13,Screen.height/5),camsymbol,camtex))
			{
				print(ispaused +"========pauseeee");
                if (!ispaused)
                {
				if(camview<3)
				{
					camview+=1; 
					if(camview==2)
						{camview=3;
						}
				}
				else
				{
					camview=1;
				}
                }
		

			}
		}

			if(showStart)
			{

			// Pressing start enables touch controls, frees the rigidbody, enables the camera
			// button and shows the pause symbol; showStart false stops Update from holding the
			// truck kinematic.
			if(GUI.Button (new Rect(Screen.width/2.65f,Screen.height/1.55f,Screen.width/4,Screen.height/2),startBtnTex,camtex))
				{

				multitouch.controls.SetActive(true);

				rigidbody.isKinematic=false;
				disableLoadDrag=true;
                showStart = false;			
				started = true;
				pausesymbol.gameObject.SetActive(true);
				
					if(currentlevel==1)
						{	 
							// Fades the popup out over 0.5 s and destroys it after 1 s.
							iTween.FadeTo(HelpPop.gameObject,
						              	iTween.Hash(
									"alpha", 0,
									"time",0.5,
									"delay",0,
									"easetype","easeincubic"));                     
							Destroy(HelpPop.gameObject,1f); 
						}
            

				}
			}	


				
	}

}

/// <summary>
/// Holds static string values shared across scenes; its empty Start does nothing.
/// </summary>
public class gameEnum:MonoBehaviour
{
	public static string Score = "Score";
	public static string LevelsUnlocked="00";	
	public static string Truck2UnLocked="Truck2UnLocked";	
	public static string Truck3UnLocked="Truck3UnLocked";	
	public static string Truck4UnLocked="Truck4UnLocked";	
	public static string Truck5UnLocked="Truck5UnLocked";
	public static string Truck6UnLocked="Truck6UnLocked";
	public static string Truck7UnLocked="Truck7UnLocked";

	public static string NoAds="NoAds";
	public static string gplusclicked="gplus";
	
	public static string kkfbclicked="false";
		void Start () {
		
	}
	

}
