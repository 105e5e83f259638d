/*
 * Runs a menu scene built from GUITexture widgets. Widgets are sized against a 1280x800 reference
 * layout, iTween slides pages on and off screen, and the camera eases between anchor objects until
 * a level and truck are picked and a loading scene starts. Input has two phases: MovementControl
 * marks the widgets under the pointer on mouse-down, and MovementControl2 runs a widget's action
 * on mouse-up only if it was marked and is still under the pointer, then clears the marks. Google
 * Play billing callbacks store unlocks in PlayerPrefs, and checkLocks hides buy buttons and lock
 * icons to match. Hit tests ignore which page is showing, so a page's widgets can't be hit only
 * because tweens park them outside the viewport.
 */
using UnityEngine;
using Prime31;
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Start sizes most of the inspector-assigned widgets below, so one left unassigned throws there
/// before input handling begins.
/// </summary>
public class GUI_MenuScript : MonoBehaviour {

 /// <summary>
 /// Title_Game is moved, and in some transitions scaled, by every page transition; each return to
 /// the main menu puts it back at local (.08, .6).
 /// </summary>
 public GUITexture Title_Game;
	public GUITexture Btn_Play;
	public GUITexture Btn_Set;
	public GUITexture Btn_Store;

	/// <summary>
	/// These three main-menu buttons share the slide-down and slide-up tweens used for Play,
	/// Settings and Store.
	/// </summary>
	public GUITexture Btn_Mg;
	public GUITexture Btn_Ach;
public GUITexture Btn_Lb;

	//Title_Set
	public GUITexture Title_Set;
/// <summary>
/// Settings-page widgets: they rest off screen and are tweened in by Btn_SetAct and out again by
/// Btn_HomeSetAct.
/// </summary>
public GUITexture Btn_Sound_Set;
public GUITexture Btn_Home_Set;
    public GUITexture Btn_Mg_Set;
    public GUITexture Panel_Set;
public GUITexture Lable_Set;
public GUITexture DaldaLor;
/// <summary>
/// Btn_Sound_Set swaps between these two textures whenever AudioListener.volume is set to 1 or 0.
/// </summary>
public Texture Sound_OnTex;
public Texture Sound_OffTex;
/// <summary>
/// Mute is true only after Start sees volume exactly 0 or after a toggle to 0; the sound button's
/// release flips it and the global volume together.
/// </summary>
private bool Mute;

//GUIStore
public GUITexture Panel_Store;
/// <summary>
/// Store-page widgets: Btn_StoreAct slides them in and Btn_Hm_StoreAct slides them out.
/// </summary>
public GUITexture Ttl_Store;
public GUITexture Panel_NoAds;
    public GUITexture Panel_UnLckAllTrucks;
   
public GUITexture Panel_UnLckAlLvlsnTrucks;
public GUITexture Btn_Home_Store;
    /// <summary>
    /// A buy button fires only while it is active in the hierarchy, and checkLocks and the purchase
    /// callbacks deactivate it once its product is owned.
    /// </summary>
    public GUITexture Btn_Buy_NoAdds;
    public GUITexture Btn_Buy_UnLckAllLevels;
    public GUITexture Btn_Buy_UnLckLvlnTrucks;


/// <summary>
/// The Is_ flags are set on mouse-down over a widget and cleared on mouse-up. An action runs only
/// when both events happen over the same widget.
/// </summary>
private bool Is_Btn_Play;
	private bool Is_Btn_Set;
	private bool Is_Btn_Store;

	private bool Is_Btn_Mg;
private bool Is_Btn_Ach;
private bool Is_Btn_Lb;
	private bool Is_Btn_Sound;
	private bool Is_Btn_Home_Set;
    private bool Is_Btn_Mg_Set;
	private bool Is_Btn_Home_Store;
    private bool Is_BtnBuy_NoAdds;
    private bool Is_BtnBuy_UnLckAllLevels;
    private bool Is_BtnBuy_UnLckLvlnTrucks;

/// <summary>
/// Update eases MyGameCam toward the Pos_CamAt_ anchor chosen by the Is_CamMvng2 flags below;
/// Pos_CamAt_Start and Is_CamMvng2Start are not read by any shown method.
/// </summary>
public GameObject MyGameCam;
public GameObject Pos_CamAt_Menu;
public GameObject Pos_CamAt_Start;
public GameObject Pos_CamAt_TruckSel;
	public GameObject Pos_CamAt_TruckSel2;

/// <summary>
/// The methods that set these flags clear the other camera flags in the same step, so Update eases
/// toward at most one anchor at a time.
/// </summary>
private bool Is_CamMvng2Menu;
    private bool Is_CamMvng2Start;
    private bool Is_CamMvng2TruckSel;
    private bool Is_CamMvng2TruckSel2; //TruckSel2

    /// <summary>
    /// Reference resolution that every size given to GuiTextureSizer is expressed in.
    /// </summary>
    private float GUIPageWidth = 1280;
    private float GUIPageHeight = 800;
    public GUITexture Panel_LevelSel;
   public GUITexture Ttl_LevelSelect;
   public GUITexture Btn_Back_LvlSel;
	/// <summary>
	/// LevelSel and Locks are indexed 0 to 9 without bounds checks in several loops, so each needs
	/// at least ten elements; index i stands for level i+1.
	/// </summary>
	public GUITexture[] LevelSel;
	public GUITexture[] Locks;
	/// <summary>
	/// Per-level press flags, filled by MovementControl and consumed by MovementControl2.
	/// </summary>
	private bool[] Is_LevelNumbers = new bool[10];
	public bool Is_BtnBack_LvlSel;

	public GUITexture Btn_NextTs;
	public GUITexture Btn_BackTs;
    public GUITexture Ttl_TruckSel;
	public GUITexture Btn_HomeTs;

	private bool Is_BtnNxt;
	private bool Is_BtnBack;
	private bool Is_BtnHome;

	/// <summary>
	/// Becomes true once a level is chosen; it switches on the truck raycast in MovementControl.
	/// </summary>
	private bool Is_AtTruckSel;

    public GameObject Truck1;
    public GameObject Truck2;
    public GameObject Truck3;
    public GameObject Truck4;
    public GameObject Truck5;

	/// <summary>
	/// Index of the truck being shown, kept between 1 and 5 by the Back and Next handlers;
	/// TruckSelecting reads it to pick the model and lock state.
	/// </summary>
	private int TruckCount;
	public GUITexture SelectTrucksPopUp;
	public GUITexture TrucksPopUp;
	/// <summary>
	/// Hint textures for the trucks that can be locked: trucks 2, 3, 4 and 5 show ClearLevel2, 4, 6
	/// and 8.
	/// </summary>
	public Texture ClearLevel2;
	public Texture ClearLevel4;
	public Texture ClearLevel6;
	public Texture ClearLevel8;
	/// <summary>
	/// TruckLock being active is what blocks picking trucks 2 to 5 in the raycast, so it must
	/// always match the truck on show.
	/// </summary>
	public GUITexture TruckLock;

	/// <summary>
	/// Every released button plays Sound_Btn's AudioSource, so this object needs one.
	/// </summary>
	public GameObject Sound_Btn;
/// <summary>
/// Reused by both input handlers; only MovementControl's raycast reads hit.
/// </summary>
private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	/// <summary>
	/// Static, so it survives scene reloads and counts every Start of this menu in the running
	/// process.
	/// </summary>
	public static int showedtimes=0;
	// Use this for initialization
	void Start () { 
     
	// Applies stored unlocks at once, before the asynchronous billing query can answer.
	checkLocks();
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		// Billing is initialised before the listeners are attached and the inventory query is
		// sent.
		GoogleIAB.init(key);
		
		// Listen for purchase events
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		
		// Listen for query inventory events
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		// The same three product IDs are matched in purchaseSucceededEvent and
		// queryInventorySucceededEvent and sent again by purchaseFailedEvent.
		string[] skus = new string[] { "com.daldalor.hilltransporter3d.noads",
			"com.daldalor.hilltransporter3d.unlockalltrucks",
			"com.daldalor.hilltransporter3d.unlockalltrucksandlevels"
		
		};
		// Asynchronous; the owned products reach queryInventorySucceededEvent, which rewrites
		// PlayerPrefs and calls checkLocks again.
		GoogleIAB.queryInventory(skus);
		checkLocks();


// Sizes are in reference pixels; GuiTextureSizer scales each to the real screen.
GuiTextureSizer(Title_Game, 512, 260);
		GuiTextureSizer(Btn_Play, 168, 162);
		GuiTextureSizer(Btn_Set, 124, 116);
		GuiTextureSizer(Btn_Store, 124, 116);
		//MoreGames
		GuiTextureSizer(Btn_Mg, 124, 116);
		
		GuiTextureSizer(Btn_Ach, 124, 116);
		GuiTextureSizer(Btn_Lb, 124, 116);

		//SetsPage
		GuiTextureSizer(Btn_Sound_Set, 124, 116);
		GuiTextureSizer(Btn_Home_Set, 124, 116);
        GuiTextureSizer(Btn_Mg_Set, 124, 116);
        GuiTextureSizer(Panel_Set, 911, 466);
GuiTextureSizer(Lable_Set, 508, 116);
GuiTextureSizer(DaldaLor, 452, 153);

//StorePage
GuiTextureSizer(Panel_Store, 911, 466);
GuiTextureSizer(Ttl_Store, 508, 116);
GuiTextureSizer(Panel_NoAds, 911, 466);
		GuiTextureSizer(Panel_UnLckAllTrucks, 911, 466);
        GuiTextureSizer(Panel_UnLckAlLvlsnTrucks, 911, 466);
        GuiTextureSizer(Btn_Home_Store, 124, 116);
    GuiTextureSizer(Btn_Buy_NoAdds, 226, 52);
        GuiTextureSizer(Btn_Buy_UnLckAllLevels, 226, 52);
        GuiTextureSizer(Btn_Buy_UnLckLvlnTrucks, 226, 52);

        //CamMove
        Is_CamMvng2Menu = true;
		// The main-menu buttons and title rise into place after a delay of about 2 seconds.
		GameStartAnim();

		//LevelSelectPage
		for(int i=0;i<=9;i++)
		{
			GuiTextureSizer(LevelSel[i], 121, 117);
			GuiTextureSizer(Locks[i], 67, 76);
		}
		GuiTextureSizer(Panel_LevelSel, 911, 466);
		GuiTextureSizer(Ttl_LevelSelect, 508, 116);
		GuiTextureSizer(Btn_Back_LvlSel, 104, 102);

		//TruckSelect
		GuiTextureSizer(Ttl_TruckSel, 508, 116);
		GuiTextureSizer(Btn_NextTs, 104, 102);
		GuiTextureSizer(Btn_BackTs, 104, 102);
		GuiTextureSizer(Btn_HomeTs, 104, 102);

		Is_AtTruckSel = false;
		// Only Truck1 starts visible, matching TruckCount = 1.
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);

		//Top Popup
		TruckCount = 1;
		// At truck 1 the Back button is dimmed to alpha 0.2, because Back has no earlier truck to
		// go to.
		Btn_BackTs.color = new Vector4(0.5f, 0.5f, 0.5f, 0.2f);
		GuiTextureSizer(TrucksPopUp, 632, 48);
		GuiTextureSizer(SelectTrucksPopUp, 1024, 45);
		GuiTextureSizer(TruckLock, 67, 76);
		TruckLock.gameObject.SetActive(false);
		//Set Levels
		for(int i=0;i<PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) && i<Locks.Length;i++)
		{
			Locks[i].gameObject.SetActive(false);
		}
		//SoundUpdate
		if(AudioListener.volume==0)
		{
			Btn_Sound_Set.guiTexture.texture = Sound_OffTex;
			Mute=true;
		}
		// Only an exact 1 selects the on texture; any other non-zero volume keeps the inspector
		// texture and leaves Mute false.
		if(AudioListener.volume==1)
		{
			Btn_Sound_Set.guiTexture.texture = Sound_OnTex;
		}

		//MenuAds
		Invoke("Ad_Menu_RunAction",.5f);
		showedtimes++;
	}
	/// <summary>
	/// Target of the Invoke in Start; it passes this menu's page id and the count 1 to
	/// gameConfigs.mee.runActions.
	/// </summary>
	void Ad_Menu_RunAction()
	{
		gameConfigs.mee.runActions(LoadXML.MENU_page, 1);
		print ("Calling Menu Run Action");
	}
	/// <summary>
	/// Each frame, eases the camera toward the active anchor and sends mouse-down and mouse-up
	/// events to the two input handlers.
	/// </summary>
	void Update () 
	{

			// move camtopos
		if(Is_CamMvng2Menu)
        {
		// Lerp with a factor of 0.5 times deltaTime covers a fixed fraction of the remaining gap
		// each frame. At 60 fps that is about 0.83 percent, so the camera slows as it nears the
		// anchor and never lands on it exactly.
		MyGameCam.transform.position = Vector3.Lerp( MyGameCam.transform.position, Pos_CamAt_Menu.transform.position, 0.5f * Time.deltaTime);
        MyGameCam.transform.rotation = Quaternion.Lerp( MyGameCam.transform.rotation, Pos_CamAt_Menu.transform.rotation, 0.5f * Time.deltaTime);
        }
        if(Is_CamMvng2TruckSel)
        {
		// The truck anchors use 0.75, about 1.25 percent of the gap per frame at 60 fps, so
		// switching trucks settles faster than returning to the menu.
		MyGameCam.transform.position = Vector3.Lerp( MyGameCam.transform.position, Pos_CamAt_TruckSel.transform.position, 0.75f * Time.deltaTime);
        MyGameCam.transform.rotation = Quaternion.Lerp( MyGameCam.transform.rotation, Pos_CamAt_TruckSel.transform.rotation, 0.75f * Time.deltaTime);
        }
        if(Is_CamMvng2TruckSel2)
        {
		MyGameCam.transform.position = Vector3.Lerp( MyGameCam.transform.position, Pos_CamAt_TruckSel2.transform.position, 0.75f * Time.deltaTime);
        MyGameCam.transform.rotation = Quaternion.Lerp( MyGameCam.transform.rotation, Pos_CamAt_TruckSel2.transform.rotation, 0.75f * Time.deltaTime);
        }
		// Movement
		if (Input.GetMouseButtonDown(0)&& !WebViewTest.ismoreGamesShowing) 
		{
			MovementControl(Input.mousePosition);
		}
	if(Input.GetMouseButtonUp(0)&& !WebViewTest.ismoreGamesShowing)
	{
		MovementControl2(Input.mousePosition);
	}
	}
	
	//Detect On Touch
     void MovementControl(Vector2 position)
	{
	// The ray is built from the live mouse position and used only by the truck raycast at the end
	// of this method.
	ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Btn_Play.GetScreenRect().Contains(position))
		{
		print("Btn_Play_3 Is Pressed");
		Is_Btn_Play = true;
			}
		if (Btn_Set.GetScreenRect().Contains(position))
		{
		print("Btn_Set Is Pressed");
		Is_Btn_Set = true;
			}
		if (Btn_Store.GetScreenRect().Contains(position))
		{
		print("Btn_Store Is Pressed");
		Is_Btn_Store = true;
			}
		if (Btn_Ach.GetScreenRect().Contains(position))
		{
		print("Btn_Ach Is Pressed");
		Is_Btn_Ach = true;
			}
		if (Btn_Lb.GetScreenRect().Contains(position))
		{
		print("Btn_Lb Is Pressed");
		Is_Btn_Lb = true;
			}
		if (Btn_Mg.GetScreenRect().Contains(position))
		{
		print("Btn_Mg Is Pressed");
		Is_Btn_Mg = true;
			}
		//SetPage
		if (Btn_Home_Set.GetScreenRect().Contains(position))
		{
		print("Btn_Home_Set Is Pressed");
		Is_Btn_Home_Set = true;
			}
			if (Btn_Sound_Set.GetScreenRect().Contains(position))
		{
		print("Btn_Sound_Set Is Pressed");
		Is_Btn_Sound = true;
			}
			if (Btn_Mg_Set.GetScreenRect().Contains(position))
		{
		print("Btn_Mg_Set Is Pressed");
		Is_Btn_Mg_Set = true;
			}
			//StorePage
			if (Btn_Home_Store.GetScreenRect().Contains(position))
		{
		print("Btn_Sound_Set Is Released");
		Is_Btn_Home_Store = true;
			}
            if (Btn_Buy_NoAdds.GetScreenRect().Contains(position))
		{
		print("Btn_Buy_NoAdds Is Released");
		Is_BtnBuy_NoAdds = true;
			}
            if (Btn_Buy_UnLckAllLevels.GetScreenRect().Contains(position))
		{
		print("Btn_Buy_UnLckAllLevels Is Released");
		Is_BtnBuy_UnLckAllLevels = true;
			}
            if (Btn_Buy_UnLckLvlnTrucks.GetScreenRect().Contains(position))
		{
		print("Btn_Buy_UnLckLvlnTrucks Is Released");
		Is_BtnBuy_UnLckLvlnTrucks = true;
			}
			//Level select page
			if (Btn_Back_LvlSel.GetScreenRect().Contains(position))
		{
		print("Btn_Back_LvlSel Is Released");
		Is_BtnBack_LvlSel = true;
			}
			// Marks the flag of whichever level tile contains the press; each branch sets
			// Is_LevelNumbers[i] for its own i.
			for(int i=0;i<=9;i++)
			{
				if (LevelSel[i].GetScreenRect().Contains(position))
				{
					if(i==0)
					{
					print("LevelNumbers -1- Is Pressed");
					Is_LevelNumbers[0] = true;
					}
					if(i==1)
					{
						
					print("LevelNumbers -2- Is Pressed");
					Is_LevelNumbers[1] = true;
					}
					if(i==2)
					{
					print("LevelNumbers -3- Is Pressed");
					Is_LevelNumbers[2] = true;
					}
					if(i==3)
					{
					print("LevelNumbers -4- Is Pressed");
					Is_LevelNumbers[3] = true;
					}
					if(i==4)
					{
					print("LevelNumbers -5- Is Pressed");
					Is_LevelNumbers[4] = true;
					}
					if(i==5)
					{
					print("LevelNumbers -6- Is Pressed");
					Is_LevelNumbers[5] = true;
					}
					if(i==6)
					{
					print("LevelNumbers -7- Is Pressed");
					Is_LevelNumbers[6] = true;
					}
					if(i==7)
					{
					print("LevelNumbers -8- Is Pressed");
					Is_LevelNumbers[7] = true;
					}
					if(i==8)
					{
					print("LevelNumbers -9- Is Pressed");
					Is_LevelNumbers[8] = true;
					}
					if(i==9)
					{
					print("LevelNumbers -10- Is Pressed");
					Is_LevelNumbers[9] = true;
					}
				}
			}
			//Truck Select Page

			if (Btn_BackTs.GetScreenRect().Contains(position))
		{
			print("Btn_BackTs Is Pressed");
		// A press shrinks the truck-page button by setting a negative local scale;
		// MovementControl2 sets all three scales back to zero on every release.
		Btn_BackTs.gameObject.transform.localScale = new Vector3(-0.025f,-0.025f,0);
			Is_BtnBack = true;
			}
			if (Btn_NextTs.GetScreenRect().Contains(position))
		{
			print("Btn_NextTs  Is Pressed");
		Btn_NextTs.gameObject.transform.localScale = new Vector3(-0.025f,-0.025f,0);
			Is_BtnNxt = true;
			}
			if (Btn_HomeTs.GetScreenRect().Contains(position))
		{
			print("Btn_HomeTs  Is Pressed");
		Btn_HomeTs.gameObject.transform.localScale = new Vector3(-0.025f,-0.025f,0);
			Is_BtnHome = true;
			}

			//SelectorTruck
			if (Is_AtTruckSel) 
		{
				// Truck1 has no lock check. Trucks 2 to 5 need TruckLock inactive, and
				// TruckSelecting sets it for the truck on show. Each pick stores a model key in
				// selectedBikeData and loads the level chosen earlier.
				if(Physics.Raycast (ray, out hit, 1000))
			 	{
				 if (hit.transform.name == "Truck1") 
			 		{
			 			print("Selecting Truck 1");
						selectedBikeData.selectedbike="truck1";
						Loading.levelName = selectlevel.kklevelname;
 						loadGame(Loading.levelName);
      		 		}
					if (hit.transform.name == "Truck2" &&!TruckLock.gameObject.activeInHierarchy) 
			 		{
			 			print("Selecting Truck 2");
						selectedBikeData.selectedbike="truck2";
						Loading.levelName = selectlevel.kklevelname;
 						loadGame(Loading.levelName);
      		 		}
			 		if (hit.transform.name == "Truck3" &&!TruckLock.gameObject.activeInHierarchy) 
			 		{
			 			print("Selecting Truck 3");
						selectedBikeData.selectedbike="truck4";
						Loading.levelName = selectlevel.kklevelname;
 						loadGame(Loading.levelName);
      		 		}
			 		if (hit.transform.name == "Truck4" &&!TruckLock.gameObject.activeInHierarchy) 
			 		{
			 			print("Selecting Truck 4");
						selectedBikeData.selectedbike="truck3 1";
						Loading.levelName = selectlevel.kklevelname;
 						loadGame(Loading.levelName);
      		 		}
			 		if (hit.transform.name == "Truck5" &&!TruckLock.gameObject.activeInHierarchy) 
			 		{
			 			print("Selecting Truck 5");
						selectedBikeData.selectedbike="truck5";
						Loading.levelName = selectlevel.kklevelname;
 						loadGame(Loading.levelName);
      		 		}
			 	}
			}
	}

	//Detect Off Touch
     void MovementControl2(Vector2 position)
	{
	ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		//Main Menu off
		if (Btn_Play.GetScreenRect().Contains(position)&& Is_Btn_Play)
		{
		print("Btn_Play_3 Is Released");
			Sound_Btn.audio.Play();
		Btn_PlayAct();
		Is_Btn_Play = false;
			}
		if (Btn_Set.GetScreenRect().Contains(position)&& Is_Btn_Set)
		{
		print("Btn_Set Is Released");
			Sound_Btn.audio.Play();
		Btn_SetAct();
		Is_Btn_Set = false;
			}
		if (Btn_Store.GetScreenRect().Contains(position)&& Is_Btn_Store)
		{
		print("Btn_Store Is Released");
			Sound_Btn.audio.Play();
		Btn_StoreAct();
		Is_Btn_Store = false;
			}
		if (Btn_Ach.GetScreenRect().Contains(position)&& Is_Btn_Ach)
		{
		print("Btn_Ach Is Released");
			Sound_Btn.audio.Play();
		                    
			   if (!PlayGameServices.isSignedIn())
                {
                    // if we aren't signed in, try to sign in
                    PlayGameServices.authenticate();
                }
                else
                {
                PlayGameServices.showAchievements();
                }

		Is_Btn_Ach = false;
			}
		if (Btn_Lb.GetScreenRect().Contains(position)&& Is_Btn_Lb)
		{
		print("Btn_Lb Is Released");
			Sound_Btn.audio.Play();
		                  
			   if (!PlayGameServices.isSignedIn())
                {
                    // if we aren't signed in, try to sign in
                    PlayGameServices.authenticate();
                }
                else
                {
                PlayGameServices.showLeaderboard(GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
                }

		Is_Btn_Lb = false;
			}
		if (Btn_Mg.GetScreenRect().Contains(position)&& Is_Btn_Mg)
		{
		print("Btn_Mg Is Released");
			Sound_Btn.audio.Play();
		//open web view
        gameConfigs.moreGames();
		Is_Btn_Mg = false;
			}	
			// All main-menu flags are cleared on every release, so a press that slid off its
			// button can't fire on a later release.
			Is_Btn_Play = false;
			Is_Btn_Set = false;
			Is_Btn_Store = false;
			Is_Btn_Ach = false;
			Is_Btn_Lb = false;
			Is_Btn_Mg = false;
		//SetPageOff
		if (Btn_Home_Set.GetScreenRect().Contains(position)&& Is_Btn_Home_Set)
		{
		print("Btn_Home_Set Is Released");
			Sound_Btn.audio.Play();
		Btn_HomeSetAct();
		Is_Btn_Home_Set = false;
			}
			if (Btn_Sound_Set.GetScreenRect().Contains(position)&& Is_Btn_Sound)
		{
		print("Btn_Sound_Set Is Released");
			Sound_Btn.audio.Play();
            // Toggles the global volume between 0 and 1 and keeps Mute and the button texture in
            // step.
            if(Mute==false)
			{
			AudioListener.volume=0;
			Btn_Sound_Set.guiTexture.texture = Sound_OffTex;
			Mute=true;
			print("Sound Off");
			}
            else if(Mute==true)
			{
			AudioListener.volume=1;
			Btn_Sound_Set.guiTexture.texture = Sound_OnTex;
			Mute=false;
			print("Sound On");
			}
		Is_Btn_Sound = false;
			}
			if (Btn_Mg_Set.GetScreenRect().Contains(position)&& Is_Btn_Mg_Set)
		{
		print("Btn_Mg_Set Is Released");
			Sound_Btn.audio.Play();
		gameConfigs.moreGames();
		Is_Btn_Mg_Set = false;
			}
		
		// Settings flags are cleared on every release, whether or not a settings action fired.
		Is_Btn_Home_Set = false;
		Is_Btn_Sound = false;
		Is_Btn_Mg_Set = false;
		
        if (Btn_Home_Store.GetScreenRect().Contains(position)&& Is_Btn_Home_Store)
		{
		print("Btn_Sound_Set Is Released");
			Sound_Btn.audio.Play();
		Btn_Hm_StoreAct();
		Is_Btn_Home_Store = false;
			}
			// The activeInHierarchy check stops a purchase from starting for a product whose
			// button has been hidden as owned.
			if (Btn_Buy_NoAdds.GetScreenRect().Contains(position)&& Is_BtnBuy_NoAdds&&Btn_Buy_NoAdds.gameObject.activeInHierarchy)
		{
   			 print("Btn_Buy_NoAdds Is Released");
			Sound_Btn.audio.Play();
			        // Starts an asynchronous purchase; the result arrives in
			        // purchaseSucceededEvent or purchaseFailedEvent.
			        GoogleIAB.purchaseProduct("com.daldalor.hilltransporter3d.noads", "payload that gets stored and returned");
		Is_BtnBuy_NoAdds = false;
			}
               // This button buys the all-trucks product, and purchaseSucceededEvent hides this
               // same button when that product is bought.
               if (Btn_Buy_UnLckAllLevels.GetScreenRect().Contains(position)&& Is_BtnBuy_UnLckAllLevels&&Btn_Buy_UnLckAllLevels.gameObject.activeInHierarchy)
		{
   			 print("Btn_Buy_UnLckAllLevels Is Released");
			Sound_Btn.audio.Play();
			        GoogleIAB.purchaseProduct("com.daldalor.hilltransporter3d.unlockalltrucks", "payload that gets stored and returned");
		Is_BtnBuy_UnLckAllLevels = false;
			}
               if (Btn_Buy_UnLckLvlnTrucks.GetScreenRect().Contains(position)&& Is_BtnBuy_UnLckLvlnTrucks&&Btn_Buy_UnLckLvlnTrucks.gameObject.activeInHierarchy)
		{
   			 print("Btn_Buy_UnLckLvlnTrucks Is Released");
			Sound_Btn.audio.Play();
			        GoogleIAB.purchaseProduct("com.daldalor.hilltransporter3d.unlockalltrucksandlevels", "payload that gets stored and returned");
		Is_BtnBuy_UnLckLvlnTrucks = false;
			}
		
		
		Is_Btn_Home_Store = false;
        Is_BtnBuy_NoAdds = false;
        Is_BtnBuy_UnLckAllLevels = false;
        Is_BtnBuy_UnLckLvlnTrucks = false;
		//LevelSel
		if (Btn_Back_LvlSel.GetScreenRect().Contains(position)&& Is_BtnBack_LvlSel)
		{
		print("Btn_Back_LvlSel Is Released");
			Sound_Btn.audio.Play();
		Btn_HomeLvlSel();
		Is_BtnBack_LvlSel = false;
			}
		Is_BtnBack_LvlSel = false;
			// Releases over a tile fire only if that tile was pressed. Level 1 ignores its lock
			// icon; levels 2 to 10 need their lock hidden.
			for(int i=0;i<=9;i++)
			{
				if (LevelSel[i].GetScreenRect().Contains(position))
				{
					if(i==0 && Is_LevelNumbers[0])
					{
					print("LevelNumbers -1- Is released");
			Sound_Btn.audio.Play();
			// LevelSelectiong starts the camera move to the truck page and turns on the truck
			// raycast before the level is recorded.
			LevelSelectiong();
					
					print("Selecting Level 1");
					// kkcurrentlevel is 1-based; loadGame reads per-level arrays at kkcurrentlevel
					// - 1.
					selectlevel.kklevelname = "LEVEL1";
					selectlevel.kkcurrentlevel=1;
					
					Is_LevelNumbers[0] = false;
					}
					if(i==1 && Is_LevelNumbers[1] &&!Locks[1].gameObject.activeInHierarchy)
					{
						
					print("LevelNumbers -2- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 2");
					selectlevel.kklevelname = "LEVEL2";
					selectlevel.kkcurrentlevel=2;
					Is_LevelNumbers[1] = false;
					}
					if(i==2 && Is_LevelNumbers[2] &&!Locks[2].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -3- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 3");
					selectlevel.kklevelname = "LEVEL3";
					selectlevel.kkcurrentlevel=3;
					Is_LevelNumbers[2] = false;
					}
					if(i==3 && Is_LevelNumbers[3] &&!Locks[3].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -4- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 4");
					selectlevel.kklevelname = "LEVEL4";
					selectlevel.kkcurrentlevel=4;
					Is_LevelNumbers[3] = false;
					}
					if(i==4 && Is_LevelNumbers[4] &&!Locks[4].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -5- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 5");
					selectlevel.kklevelname = "LEVEL5";
					selectlevel.kkcurrentlevel=5;
					Is_LevelNumbers[4] = false;
					}
					if(i==5 && Is_LevelNumbers[5] &&!Locks[5].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -6- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 6");
					selectlevel.kklevelname = "LEVEL6";
					selectlevel.kkcurrentlevel=6;
					Is_LevelNumbers[5] = false;
					}
					if(i==6 && Is_LevelNumbers[6] &&!Locks[6].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -7- Is released");
					Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 7");
					selectlevel.kklevelname = "LEVEL7";
					selectlevel.kkcurrentlevel=7;
					Is_LevelNumbers[6] = false;
					}
					if(i==7 && Is_LevelNumbers[7] &&!Locks[7].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -8- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 8");
					selectlevel.kklevelname = "LEVEL8";
					selectlevel.kkcurrentlevel=8;
					Is_LevelNumbers[7] = false;
					}
					if(i==8 && Is_LevelNumbers[8] &&!Locks[8].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -9- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 9");
					selectlevel.kklevelname = "LEVEL9";
					selectlevel.kkcurrentlevel=9;
					Is_LevelNumbers[8] = false;
					}
					if(i==9 && Is_LevelNumbers[9] &&!Locks[9].gameObject.activeInHierarchy)
					{
					print("LevelNumbers -10- Is released");
						Sound_Btn.audio.Play();
					LevelSelectiong();
					print("Selecting Level 10");
					selectlevel.kklevelname = "LEVEL10";
					selectlevel.kkcurrentlevel=10;
					Is_LevelNumbers[9] = false;
					}
				}
				// Clears every level flag on every release, including tiles the pointer was not
				// over.
				Is_LevelNumbers[i] = false;
			}
			//Truck Select Page
			
			if (Btn_BackTs.GetScreenRect().Contains(position)&& Is_BtnBack)
		{
		print("Btn_BackTs Is released");
			Sound_Btn.audio.Play();                                   

				        // Truck 1 is the lower bound. Each step alternates the camera between the
				        // two truck anchors, so from TruckSel at truck 3, Back gives truck 2 at
				        // TruckSel2.
				        if (TruckCount > 1)
						{
						print("TruckCount Greaterthan 000");
						TruckCount -= 1;
						
					    if(!Is_CamMvng2TruckSel2)
                        {
                        Is_CamMvng2TruckSel2 = true;
                        Is_CamMvng2TruckSel = false;
                        }
					    else if(Is_CamMvng2TruckSel2)
                        {
                        Is_CamMvng2TruckSel2 = false;
                        Is_CamMvng2TruckSel = true;
                        }
						}
					
						// Runs even when the count did not change, so the shown truck and lock
						// state are refreshed.
						TruckSelecting();

				Is_BtnBack = false;
			}
			if (Btn_NextTs.GetScreenRect().Contains(position)&& Is_BtnNxt)
		{
			print("Btn_NextTs  Is released");
			Sound_Btn.audio.Play();                                   
						// Truck 5 is the upper bound, and the camera anchors alternate the same
						// way as for Back.
						if (TruckCount < 5)
						{
						print("TruckCount Lessthan 555");
						TruckCount += 1;
						
					     if(!Is_CamMvng2TruckSel)
                        {
                          Is_CamMvng2TruckSel = true;
                          Is_CamMvng2TruckSel2 = false;
                        }
					else if(Is_CamMvng2TruckSel)
                    {
                        Is_CamMvng2TruckSel = false;
                       Is_CamMvng2TruckSel2 = true;
                    }
			
						}
					
						TruckSelecting();

				Is_BtnNxt = false;
			}
			// Unlike the other buttons, this check does not test Is_BtnHome, so any release over
			// the button fires it.
			if (Btn_HomeTs.GetScreenRect().Contains(position))
		{
			print("Btn_HomeTs  Is Pressed");
			Sound_Btn.audio.Play();
			Btn_HomeTs.gameObject.transform.localScale = new Vector3(-0.025f,-0.025f,0);
			HomeBtn_TrucSel();
			
						TrucksPopUp.texture = null;
			Is_BtnHome = false;
			}
			// Zero local scale removes the press shrink added in MovementControl.
			Btn_BackTs.gameObject.transform.localScale = new Vector3(0,0,0);
			Btn_NextTs.gameObject.transform.localScale = new Vector3(0,0,0);
			Btn_HomeTs.gameObject.transform.localScale = new Vector3(0,0,0);
			Is_BtnBack = false;
			Is_BtnNxt = false;
			Is_BtnHome = false;
	}
	
//Sizer
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
		{
		GUITextureName.pixelInset = new Rect(
		  0,
		  0,
		  Screen.width * (GUITextureWidth / GUIPageWidth),
		  Screen.height * (GUITextureHeight / GUIPageHeight)
		  );
		}

//Gui Animations
void GameStartAnim()
	{
	iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,.03 ,"time", 1  , "islocal",true  , "delay",2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",2.1,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",2.4,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",2.1,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",2.4,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,.035 ,"time", .5  , "islocal",true  , "delay",2.1,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.08, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.ScaleTo(Title_Game.gameObject ,iTween.Hash( "x" ,.075,"y",.1,"time", .5  , "islocal",true  , "delay",2,"easetype",iTween.EaseType.easeInOutSine  )  );
	}
/// <summary>
/// Sends the main-menu buttons to y -.5 below the viewport, moves and shrinks the title to sit
/// behind the settings panel, and slides the settings widgets in.
/// </summary>
void Btn_SetAct()
	{
	iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.33, "y" ,.4 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.ScaleTo(Title_Game.gameObject ,iTween.Hash( "x" ,-.1,"y",-.05,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

	iTween.MoveTo(Panel_Set.gameObject ,iTween.Hash( "y" ,.175 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Lable_Set.gameObject ,iTween.Hash( "x" ,.08 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Home_Set.gameObject ,iTween.Hash( "x" ,.15 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg_Set.gameObject ,iTween.Hash( "x" ,.76 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(DaldaLor.gameObject ,iTween.Hash( "y" ,.22 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Sound_Set.gameObject ,iTween.Hash( "x" ,.76 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	}
/// <summary>
/// Reverses Btn_SetAct: the main-menu targets match GameStartAnim without its 2-second delay, and
/// the settings widgets go back to their off-screen positions.
/// </summary>
void Btn_HomeSetAct()
		{
	iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,.03 ,"time", 1  , "islocal",true  , "delay",.5,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,.035 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.08, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.ScaleTo(Title_Game.gameObject ,iTween.Hash( "x" ,.075,"y",.1,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Panel_Set.gameObject ,iTween.Hash( "y" ,1.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Lable_Set.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Home_Set.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg_Set.gameObject ,iTween.Hash( "x" ,1.5 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(DaldaLor.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Sound_Set.gameObject ,iTween.Hash( "x" ,1.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
		}
/// <summary>
/// Sends the title off the left edge and the main-menu buttons below the viewport, then brings in
/// the store title, panels and home button.
/// </summary>
void Btn_StoreAct()
{
iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,-1.5 , "y" ,.43 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .3  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .3  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .3  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Ttl_Store.gameObject ,iTween.Hash( "x" ,0,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_Store.gameObject ,iTween.Hash( "y" ,.175,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_NoAds.gameObject ,iTween.Hash( "y" ,.33,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_UnLckAllTrucks.gameObject ,iTween.Hash( "y" ,0,"time",.5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_UnLckAlLvlsnTrucks.gameObject ,iTween.Hash( "y" ,0,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_Home_Store.gameObject ,iTween.Hash( "x" ,.81 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
}
/// <summary>
/// Sends the store widgets off screen in 0.3 seconds and moves the title and main-menu buttons back
/// to their menu positions.
/// </summary>
void Btn_Hm_StoreAct()
{
iTween.MoveTo(Ttl_Store.gameObject ,iTween.Hash( "x" ,-.5,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_Store.gameObject ,iTween.Hash( "y" ,2,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_NoAds.gameObject ,iTween.Hash( "y" ,1.5,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_UnLckAllTrucks.gameObject ,iTween.Hash( "y" ,-.5,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_UnLckAlLvlsnTrucks.gameObject ,iTween.Hash( "y" ,-.5,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_Home_Store.gameObject ,iTween.Hash( "x" ,1.5 ,"time", .3  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.08, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,.03 ,"time", 1  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,.035 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
}
/// <summary>
/// Tiles 0 to 4 move to the top row at y .475 and tiles 5 to 9 to the bottom row at y .26, with an
/// elastic ease over 1.75 seconds.
/// </summary>
void Btn_PlayAct()
{
iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,-1.5, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_Back_LvlSel.gameObject ,iTween.Hash( "x" ,.15 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Ttl_LevelSelect.gameObject ,iTween.Hash( "x" ,.06 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_LevelSel.gameObject ,iTween.Hash( "x" ,.15 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

//tweening levels
for(int i=0;i<=9;i++)
		{
			if(i<=4)
			{
				iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,.475 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeInOutElastic ) );
			}
			else
			{
				iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,.26 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeInOutElastic ) );
			}
		}
}
/// <summary>
/// The top-row tiles leave upward to y 1.5 and the bottom-row tiles downward to y -.5, opposite to
/// the way they came in; the main menu then comes back.
/// </summary>
void Btn_HomeLvlSel()
{
for(int i=0;i<=9;i++)
		{
			if(i<=4)
			{
			iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,1.5 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeOutElastic ) );
			}
			else
			{
			iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,-.5 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeOutElastic ) );
			}
		}
iTween.MoveTo(Btn_Back_LvlSel.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Ttl_LevelSelect.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_LevelSel.gameObject ,iTween.Hash( "x" ,2 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,.03 ,"time", 1  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,.035 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.08, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
}
/// <summary>
/// Called when a level tile is released. It points the camera at the truck anchor, turns on the
/// truck raycast, sends the level page off as Btn_HomeLvlSel does, and brings in the truck-page
/// controls.
/// </summary>
void LevelSelectiong()
{
Is_CamMvng2Menu = false;
Is_CamMvng2TruckSel = true;
Is_AtTruckSel = true;
//tweening levels
for(int i=0;i<=9;i++)
		{
			if(i<=4)
			{
			iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,1.5 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeOutElastic ) );
		
			}
			else
			{
			iTween.MoveTo(LevelSel[i].gameObject ,iTween.Hash( "y" ,-.5 ,"time",1.75  , "islocal",true  , "delay",0 ,"easetype",iTween.EaseType.easeOutElastic ) );
			
			}
		}
iTween.MoveTo(Btn_Back_LvlSel.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Ttl_LevelSelect.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Panel_LevelSel.gameObject ,iTween.Hash( "x" ,2 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Btn_BackTs.gameObject ,iTween.Hash( "x" ,.06 ,"time",.25 , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Btn_NextTs.gameObject ,iTween.Hash( "x" ,.85 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Btn_HomeTs.gameObject ,iTween.Hash( "x" ,.06 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

iTween.MoveTo(Ttl_TruckSel.gameObject ,iTween.Hash( "x" ,.03 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
}
/// <summary>
/// kkcurrentlevel must lie from 1 to the length of maxgoods and kkmaxtimearr. For example, level 3
/// reads maxgoods[2] and kkmaxtimearr[2]. The print runs before goodscount is overwritten, so it
/// shows the previous value.
/// </summary>
void loadGame(string levelName)
	{
	selectlevel.kklevelname = levelName;
		print(selectlevel.goodscount+"=goods in ="+"current level is =="+selectlevel.kkcurrentlevel);
		selectlevel.goodscount = selectlevel.maxgoods[selectlevel.kkcurrentlevel - 1];
		selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel - 1];
		Loading.levelName = levelName;
		// Switches to the scene named Loading once the static level data is in place.
		Application.LoadLevel("Loading");		
	}

	/// <summary>
	/// Shows only the model at index TruckCount and sets TruckLock and the hint popup from that
	/// truck's PlayerPrefs flag, which must equal the string "true".
	/// </summary>
	void TruckSelecting()
	{
		if (TruckCount == 1)
		{

		// Truck 1 can't be locked, so its lock fades out and is deactivated at once.
		Btn_BackTs.color = new Vector4(0.5f, 0.5f, 0.5f, 0.2f);
		Truck1.gameObject.SetActive(true);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);

		TrucksPopUp.texture = null;
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0 ,"time", 0.5  , "delay",0,"easetype","easeincubic"  )  );
		TruckLock.gameObject.SetActive(false);
		}

		if (TruckCount == 2)
		{
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(true);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);
		Btn_BackTs.color = new Vector4(0.5f, 0.5f, 0.5f, 0.5f);

		// A missing key reads as an empty string, so a truck counts as locked until a purchase or
		// inventory result stores "true".
		if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
		{
			TruckLock.gameObject.SetActive(false);
			TrucksPopUp.texture = null;
		}
		else
		{
			TruckLock.gameObject.SetActive(true);
			TrucksPopUp.texture = ClearLevel2;
		}
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0.65 ,"time", 0.5  , "delay",0,"easetype","easeincubic"  )  );
		}

		if (TruckCount == 3)
		{
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(true);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);
		if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
		{
			TruckLock.gameObject.SetActive(false);
			TrucksPopUp.texture = null;
		}
		else
		{
			TruckLock.gameObject.SetActive(true);
			TrucksPopUp.texture = ClearLevel4;
		}
		// Sets the alpha to 0 at once, then fades to 0.65 after 0.1 seconds, so the lock fades in
		// again on every step.
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0 ,"time", 0 ,"delay",0.00,"easetype","easeincubic"  )  );
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0.65 ,"time", 0.5  , "delay",0.10,"easetype","easeincubic"  )  );
		}

		if (TruckCount == 4)
		{
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(true);
		Truck5.gameObject.SetActive(false);
		Btn_NextTs.color = new Vector4(0.5f, 0.5f, 0.5f, 0.5f);
		if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
		{
			TruckLock.gameObject.SetActive(false);
			TrucksPopUp.texture = null;
		}
		else
		{
			TruckLock.gameObject.SetActive(true);
			TrucksPopUp.texture = ClearLevel6;
		}
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0 ,"time", 0 , "delay",0.00,"easetype","easeincubic"  )  );
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0.65 ,"time", 0.5  , "delay",0.10,"easetype","easeincubic"  )  );
		}

		if (TruckCount == 5)
		{
		Truck1.SetActive(false) ;
		Truck2.SetActive(false) ;
		Truck3.SetActive(false) ;
		Truck4.SetActive(false) ;
		Truck5.SetActive(true) ;  
		Btn_NextTs.color = new Vector4(0.5f, 0.5f, 0.5f, 0.2f);
		if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
		{
			TruckLock.gameObject.SetActive(false);
			TrucksPopUp.texture = null;
		}
		else
		{
			TruckLock.gameObject.SetActive(true);
			TrucksPopUp.texture = ClearLevel8;
		}
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0 ,"time", 0 , "delay",0.00,"easetype","easeincubic"  )  );
		iTween.FadeTo(TruckLock.gameObject ,iTween.Hash( "alpha" ,0.65 ,"time", 0.5  , "delay",0.10,"easetype","easeincubic"  )  );

		}
	}

	/// <summary>
	/// Puts the camera back on the menu anchor, shows Truck1 again, slides the truck controls out
	/// and brings the main menu back.
	/// </summary>
	void HomeBtn_TrucSel()
	{
	Is_CamMvng2TruckSel = false;
	Is_CamMvng2TruckSel2 = false;
	
	Is_CamMvng2Menu = true;
				Truck1.SetActive(true) ;
			Truck2.SetActive(false) ;
			Truck3.SetActive(false) ;
			Truck4.SetActive(false) ;
			Truck5.SetActive(false) ;

	iTween.MoveTo(Btn_BackTs.gameObject ,iTween.Hash( "x" ,-.5 ,"time",.25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_NextTs.gameObject ,iTween.Hash( "x" ,1.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_HomeTs.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Ttl_TruckSel.gameObject ,iTween.Hash( "x" ,-.5 ,"time", .25  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Title_Game.gameObject ,iTween.Hash( "x" ,.08, "y" ,.6 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
iTween.MoveTo(Btn_Play.gameObject ,iTween.Hash( "y" ,.03 ,"time", 1  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Store.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Set.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );

	iTween.MoveTo(Btn_Mg.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Lb.gameObject ,iTween.Hash( "y" ,.03 ,"time", .5  , "islocal",true  , "delay",.2,"easetype",iTween.EaseType.easeInOutSine  )  );
	iTween.MoveTo(Btn_Ach.gameObject ,iTween.Hash( "y" ,.035 ,"time", .5  , "islocal",true  , "delay",0,"easetype",iTween.EaseType.easeInOutSine  )  );
	}
	
	/// <summary>
	/// Stores the unlocks of the product bought, hides its buy button, then checkLocks brings the
	/// rest of the UI in line with PlayerPrefs.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if (purchase.productId == "com.daldalor.hilltransporter3d.noads")
		{
			PlayerPrefs.SetString(gameEnum.NoAds, "true");
			Btn_Buy_NoAdds.gameObject.SetActive(false);
		}
		if (purchase.productId == "com.daldalor.hilltransporter3d.unlockalltrucks")
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
		}
		if (purchase.productId == "com.daldalor.hilltransporter3d.unlockalltrucksandlevels")
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			// The unlocked-level count is stored here as the string "10", which is the exact value
			// checkLocks compares against.
			PlayerPrefs.SetString(gameEnum.LevelsUnlocked, "10");
			Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
		}
		checkLocks();
	}
	
	/// <summary>
	/// Sends the same inventory query as Start, so products the store reports as owned are written
	/// back through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent(string error)
	{
		string[] skus = new string[] { "com.daldalor.hilltransporter3d.noads",
			"com.daldalor.hilltransporter3d.unlockalltrucks",
			"com.daldalor.hilltransporter3d.unlockalltrucksandlevels"
		
		};
		GoogleIAB.queryInventory(skus);
	}
	/// <summary>
	/// A failed query changes nothing, so the UI keeps whatever PlayerPrefs already held.
	/// </summary>
	void queryInventoryFailedEvent(string error)
	{
		
	}

	/// <summary>
	/// Restores owned products from the store, which can repopulate unlocks when PlayerPrefs lacks
	/// them; the no-ads button itself is hidden by the checkLocks call at the end.
	/// </summary>
	void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{

		Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject(purchases);
		Prime31.Utils.logObject(skus);


		foreach (GooglePurchase purchase in purchases)
		{
			if (purchase.productId == "com.daldalor.hilltransporter3d.noads")
			{
				PlayerPrefs.SetString(gameEnum.NoAds, "true");
				
			}
			if (purchase.productId == "com.daldalor.hilltransporter3d.unlockalltrucks")
			{
				PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
				Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
			}
			if (purchase.productId == "com.daldalor.hilltransporter3d.unlockalltrucksandlevels")
			{
				PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.LevelsUnlocked, "10");
				Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
				
			}
		}
		checkLocks();
	}

	/// <summary>
	/// Derives lock visibility from PlayerPrefs alone and only ever deactivates objects. For
	/// example, with trucks 2 to 5 set to "true" but no level count of "10", the all-trucks button
	/// and TruckLock are hidden while the level locks stay as Start left them.
	/// </summary>
	void checkLocks()
	{
		if (PlayerPrefs.GetString(gameEnum.NoAds) == "true" )
		{
			Btn_Buy_NoAdds.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
		{
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
			TruckLock.gameObject.SetActive(false);
		}
		// Needs every truck flag plus the level count "10". When all hold, it hides both bundle
		// buttons, TruckLock and all ten level locks.
		if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.LevelsUnlocked) == "10" )
		{
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
			TruckLock.gameObject.SetActive(false);
			Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
			for(int i=0;i<=9;i++)
			{
				Locks[i].gameObject.SetActive(false);

			}
		}

	}
}
