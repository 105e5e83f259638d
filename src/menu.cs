/*
 * Runs the main menu scene. Start counts the visit in the static showedtimes and sizes each
 * GUITexture with the same buttoncalculations pattern used elsewhere. It then staggers iTween
 * moves so the elements arrive one after another between roughly 0.5 s and 2.5 s. Update turns
 * each left click into a raycast and a screen-rect hit test in MovementControl. MovementControl
 * loads the chosen scene or routes to Google Play Game Services, starting sign-in first when the
 * player is not signed in. authenticationSucceededEvent swaps the Google button's texture to
 * GsignedIn.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class menu :MonoBehaviour {
	RaycastHit hit = new RaycastHit();
	Ray ray;
	
	/// <summary>
	/// A static field outlives Application.LoadLevel, so this counts every entry into the menu
	/// scene during a run, starting at 1 after the first Start.
	/// </summary>
	public static int showedtimes = 0;
	
	GameObject menuBg;
	
	GUITexture newstart;
	GUITexture title;
	GUITexture playBtn;
	GUITexture settingsBtn;
	GUITexture lBoard;  
	GUITexture achivements;
	GUITexture google;
	GUITexture menu_hillclimb;
	GUITexture menu_transport;
	GUITexture menu_3d;
	GUITexture storebtn;
	GUITexture notSignedIn;  
	/// <summary>
	/// Set from the Inspector and applied to the Google button once sign-in succeeds.
	/// </summary>
	public Texture2D GsignedIn;
	GUITexture moregames;
	GUITexture vehicletruck;
	GUITexture buypro;
	GUITexture dummymenu;
	GUITexture menu_bg;
	
	GUITexture soldier;
	
	/// <summary>
	/// Positions are viewport fractions (0 to 1) of the screen, used as tween targets. z orders the
	/// overlapping GUITextures.
	/// </summary>
	Vector3 _playPos =new Vector3(0.02f,0.47f,0);
	Vector3 _settingsPos = new Vector3(0.02f,0.35f,0);
	Vector3 _storebtnPos = new Vector3(0.02f,0.1f,0);
	Vector3 _mGamesPos = new Vector3(0.02f,0.22f,0);
	Vector3 _startpos = new Vector3(0.02f,0.47f,0);
	Vector3 _achivementsPos = new Vector3(0.755f,0.015f,0);
	Vector3 _lBoardsPos = new Vector3(0.855f,0.01f,0);
	Vector3 _googlePos = new Vector3(0.7f,0.02f,0);
	
	Vector3 _3dpos = new Vector3(0.44f,0.53f,0);
	Vector3 _hillpos = new Vector3(0.26f,0.85f,0);
	Vector3 _transpos = new Vector3(0.2f,0.64f,0);
	
	Vector3 _buypropos = new Vector3(0.76f,0.45f,1);
	
	bool mgamesclicked;
	bool rateUsclicked;
	
	float buttonwidth;
	float buttonheight;
	float pageres;
	float minscreen;
	float y;
	public Color selectedOverColor;
	public GUIStyle mgames;
	GameObject tweenObject;
	bool nowShowBtn;
	
	
	
	
	void Start ()
	{
		showedtimes ++;
		
			// Same size-then-assign pattern as the other screens. The pixelInset line reads
			// guiControl's shared statics, so each call must stay directly before its own
			// assignment.
			menu_bg = GameObject.Find("menu_bg").guiTexture;
			guiControl.buttoncalculations(menu_bg.gameObject.guiTexture.pixelInset.width, menu_bg.gameObject.guiTexture.pixelInset.height, 1280, 480);
			menu_bg.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		  menu_hillclimb = GameObject.Find("menu_hillclimb").guiTexture;
			guiControl.buttoncalculations(menu_hillclimb.gameObject.guiTexture.pixelInset.width, menu_hillclimb.gameObject.guiTexture.pixelInset.height, 1280, 480);
			menu_hillclimb.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		 
		 menu_transport = GameObject.Find("menu_transport").guiTexture;
		 guiControl.buttoncalculations(menu_transport.gameObject.guiTexture.pixelInset.width, menu_transport.gameObject.guiTexture.pixelInset.height, 1280, 480);
		 menu_transport.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		 
		 menu_3d = GameObject.Find("menu_3d").guiTexture;
		 guiControl.buttoncalculations(menu_3d.gameObject.guiTexture.pixelInset.width, menu_3d.gameObject.guiTexture.pixelInset.height, 1280, 480);
		 menu_3d.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		 
		  newstart = GameObject.Find("newStart").guiTexture;
			guiControl.buttoncalculations(newstart.gameObject.guiTexture.pixelInset.width, newstart.gameObject.guiTexture.pixelInset.height, 1280, 480);
			newstart.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		  settingsBtn = GameObject.Find("SettingsBtn").guiTexture;
			guiControl.buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width, settingsBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
			settingsBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		storebtn = GameObject.Find("storebtn").guiTexture;
		guiControl.buttoncalculations(storebtn.gameObject.guiTexture.pixelInset.width, storebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		storebtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);  			
		
		
	  achivements = GameObject.Find("Achivements").guiTexture;
			guiControl.buttoncalculations(achivements.gameObject.guiTexture.pixelInset.width, achivements.gameObject.guiTexture.pixelInset.height, 1280, 480);
			achivements.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
										
				lBoard = GameObject.Find("lBoard").guiTexture;
				guiControl.buttoncalculations(lBoard.gameObject.guiTexture.pixelInset.width, lBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
				lBoard.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
																		
				google = GameObject.Find("Google").guiTexture;
				guiControl.buttoncalculations(google.gameObject.guiTexture.pixelInset.width, google.gameObject.guiTexture.pixelInset.height, 1280, 480);
				google.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
					
			
				moregames = GameObject.Find("moregames").guiTexture;
				guiControl.buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height, 1280, 480);
				moregames.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
					
			
		
		// All three tweens on menu_3d start together after 1 s and run in parallel: fade, move,
		// and an elastic scale.
		iTween.FadeTo(menu_3d.gameObject,iTween.Hash("alpha",1,"time",0.4f,"delay",1,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(menu_3d.gameObject,iTween.Hash("x",_3dpos.x,"y",_3dpos.y,"z",_3dpos.z,"time",0.5f,"delay",1));
		iTween.ScaleTo(menu_3d.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1,"easetype",iTween.EaseType.easeOutElastic));

		// The start delays set the entry order: hillclimb 0.5 s, transport 0.7 s, 3D 1.0 s, start
		// 1.5 s, settings 1.8 s, more games and the three lower-right buttons 2.0 s, and store 2.2
		// s.
		iTween.MoveTo(menu_hillclimb.gameObject, iTween.Hash("x",_hillpos.x,"y",_hillpos.y,"z",_hillpos.z,"time",0.5f, "delay",0.5f));
		
		iTween.MoveTo(menu_transport.gameObject, iTween.Hash("x",_transpos.x,"y",_transpos.y,"z",_transpos.z,"time",0.5f, "delay",0.7f));
		
		iTween.MoveTo(newstart.gameObject,iTween.Hash("x",_startpos.x,"y",_startpos.y,"z",_startpos.z,"time",0.3f,"delay",1.5f));
		// Only x and y are given from here on, so these buttons keep their current z.
		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("x",_settingsPos.x,"y",_settingsPos.y,"time",0.3f,"delay",1.8f));
		
		
		iTween.MoveTo(moregames.gameObject,iTween.Hash("x",_mGamesPos.x,"y",_mGamesPos.y,"time",0.3f,"delay",2.0f));
		
		
		iTween.MoveTo(storebtn.gameObject, iTween.Hash("x",_storebtnPos.x,"y",_storebtnPos.y,"time",0.3f,"delay",2.2f));
		
		iTween.MoveTo(lBoard.gameObject,iTween.Hash("x",_lBoardsPos.x,"y",_lBoardsPos.y,"time",0.5f,"delay",2f));
		
		// iTween calls callingadd on this object when the achievements move finishes, at 2.5 s.
		iTween.MoveTo(achivements.gameObject,iTween.Hash("x",_achivementsPos.x,"y",_achivementsPos.y,"time",0.5f,"delay",2f,"onComplete","callingadd","onCompleteTarget",this.gameObject));
			
			iTween.MoveTo(google.gameObject,iTween.Hash("x",_googlePos.x,"y",_googlePos.y,"time",0.5f,"delay",2f));
		
			print("======================menu");
		  // checklogin runs here, after successful authentication, and again every frame in
		  // Update.
		  checklogin();
		  
	}
	void callingadd(){
		
	}
	void OnDisable()
	{
		
	}
	private void checklogin()
	{
	}
	private void authenticationSucceededEvent(string param)
	{
		// The string handed to the handler is only logged.
		Debug.Log("authenticationSucceededEvent: " + param);
		// Replaces the Google button's texture with the signed-in image, then re-runs checklogin.
		google.guiTexture.texture = (Texture)GsignedIn;
		checklogin();
	}
	
public void showChartBoost()
{
}

	void Update () {
		
		if (Input.GetMouseButtonDown(0))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
			// The ray goes from the main camera through the click point, and the cast is limited
			// to 100 world units with any hit stored in the hit field. MovementControl is called
			// whether or not anything was struck.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit, 100)) {
				}
			MovementControl(Input.mousePosition);
			}			
		}
	
			// Records the settings button's current world y each frame, which changes while its
			// tween runs.
			y=settingsBtn.gameObject.transform.position.y;
		checklogin();
	}
	
	void MovementControl(Vector2 position)
	{
		// Each button is tested independently, so overlapping rects could trigger more than one
		// action from a single tap.
		if (newstart.GetScreenRect().Contains(position))	
		{
			Application.LoadLevel("levelselectionpage");

		}
			
							
							
		if (settingsBtn.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
			Application.LoadLevel("settingsnew");
			}
		}
		if(storebtn.GetScreenRect().Contains(position))
		{
			if (!WebViewTest.ismoreGamesShowing)
			{
			Application.LoadLevel("Store");
			}
			
		}
		if (google.GetScreenRect().Contains(position))
		{
		}
		
		if (lBoard.GetScreenRect().Contains(position))
		{
			// A tap while signed out only starts authentication. The leaderboard (GSConfig.LB_1,
			// all-time scope) opens on a later tap once signed in.
			if(PlayGameServices.isSignedIn()!=true)
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showLeaderboard(GSConfig.LB_1,GPGLeaderboardTimeScope.AllTime);
			}
			
		}
			
			
			
		if (achivements.GetScreenRect().Contains(position))
		{

			// Same sign-in-first rule as the leaderboard: the first tap authenticates and a later
			// one shows the achievements.
			if(PlayGameServices.isSignedIn()!=true)
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showAchievements();
			}
		}
			
		if (moregames.GetScreenRect().Contains(position))
		{
			// gameConfigs.moreGames is called only while mgamesclicked is false.
			if(mgamesclicked==false)
			{
					gameConfigs.moreGames();
			}
		}
	}

void OnGUI()
{
	// OnGUI can run several times per frame, and each call starts another showBtn coroutine.
	StartCoroutine(showBtn());
	if (nowShowBtn)
	{
	}
}
	
	/// <summary>
	/// After a 1.5 s wait this sets nowShowBtn to true, and no code shown here sets it back to
	/// false.
	/// </summary>
	IEnumerator showBtn (){
		yield return new WaitForSeconds(1.5f);
		nowShowBtn=true;
	}
	
}
