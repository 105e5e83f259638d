/*
 * Runs the level-complete screen. On start it rates the finishing time into a medal and scores,
 * adds them to the saved total, raises the unlocked-level count, unlocks trucks at set levels and
 * submits the total to the leaderboard. OnGUI draws the score breakdown, and Update sends each tap
 * to the buttons held by GUI_LevelCmpltd.myScript, which go to the menu, replay, move on to the
 * next level or open external services. Level choice passes to the next scene through statics on
 * selectlevel and Loading.
 */
using UnityEngine;
using System.Collections;

public class Levelcomplete : MonoBehaviour
{

	int nextlevel;
	public GameObject Sound_Btn;
	public GameObject Sound_Bg;
	bool draw2Stars = false;
	bool draw3Stars = false;
	bool draw1Stars = false;
	float _totalSecs;
	int Score;
	int goodsscore;
	/// <summary>
	/// Set by showRating and also readable from other classes because it is static.
	/// </summary>
	public static int levelscore;
	int timebonus;
	public string medalname;
	/// <summary>
	/// Set true as soon as this screen starts.
	/// </summary>
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;
	bool scoreDelay;
	GUIStyle textStyle = new GUIStyle ();
	bool dispscore;
	public Font scoreFont;
	bool rateUsclicked;
	bool mgamesclicked;

		
	void Start ()
	{
	
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
				
		// The level after the one just finished, e.g. finishing level 4 gives 5.
		unlocklevel = nextlevel;
		unlocklevel++;
		// Must run before the saved total is updated, because it fills levelscore, timebonus and
		// goodsscore. Example: 45 seconds with 3 goods adds 200 + 200 + 300 = 700.
		showRating ();
		PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore + timebonus + goodsscore);

		// The stored unlock count only ever grows, so replaying an earlier level does not lower
		// it.
		if (unlocklevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) {
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
		}

		GSConfig.checkAchievments ();


		Invoke ("BgSoundOn", 4f);

		// Reaching unlock levels 3, 5, 7 and 9 each unlocks one truck and selects it as the
		// current vehicle.
		if (unlocklevel == 3) {
			PlayerPrefs.SetString (gameEnum.Truck2UnLocked, "true");
			selectedBikeData.selectedbike = "truck2";
		}
		if (unlocklevel == 5) {
			PlayerPrefs.SetString (gameEnum.Truck3UnLocked, "true");
			selectedBikeData.selectedbike = "truck3";
		}
		if (unlocklevel == 7) {
			PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
			selectedBikeData.selectedbike = "truck3 1";
		}
		if (unlocklevel == 9) {
			PlayerPrefs.SetString (gameEnum.Truck5UnLocked, "true");
			selectedBikeData.selectedbike = "truck5";
		}
	



		Invoke ("Ad_LvlCmplt_RunAction", 0.2f);
		// Submits the saved running total, which already includes this level's points.
		PlayGameServices.submitScore (GSConfig.LB_1, PlayerPrefs.GetInt (gameEnum.Score));

	}

	void BgSoundOn ()
	{
		Sound_Bg.audio.Play ();
	}

	void callingadd ()
	{
	}

	void Ad_LvlCmplt_RunAction ()
	{
		gameConfigs.mee.runActions (LoadXML.LEVELCOMPLETE_page, JControlledCar.currentlevel);
		print ("Calling Level Complete Run Action");
	}
	
		

		
		
		
		
	
	void checklogin ()
	{
	}

		
	
	void OnDisable ()
	{
	}
	
	void Update ()
	{
		checklogin ();
                if (Input.GetMouseButtonDown (0)&& !WebViewTest.ismoreGamesShowing) {
			MovementControl (Input.mousePosition);
		}
	
		
		// Recomputed every frame as 2 minus seconds since startup, so it drops to zero or below
		// after about two seconds of play time.
		float starttime = 2f;
		starttime -= Time.time;
		
		if (starttime <= 0) {
			scoreDelay = true;
			starttime = 2f;

		}
		

		
		
		
	}

	void showRating ()
	{
		// The absolute value is used, so a negative stored time is rated by its size.
		_totalSecs = System.Math.Abs (JControlledCar.timeseconds);
		print ("min 1 obj there==" + selectlevel.goodscount + "=bonus X 100=");
		goodsscore = selectlevel.goodscount * 100;

		// Exactly 30 or exactly 120 seconds both earn Silver, since both bounds are inclusive
		// here.
		if (_totalSecs >= 30 && _totalSecs <= 120) {
			draw2Stars = true;
			levelscore = 200;
			timebonus = 200;
			medalname = "Silver";
			
		} else if (_totalSecs > 120) {       
			draw1Stars = true; 
			medalname = "Bronze";
			levelscore = 100;
			timebonus = 100;
						
		} else if (_totalSecs < 30) {
			print ("GREAT.....SHOW 5 STARS");
			draw3Stars = true;     
			medalname = "Gold";
			levelscore = 500;
			timebonus = 500;

		}
		
	

	}
		
	
	IEnumerator delayforscoredisplay ()
	{
		yield return new WaitForSeconds (0f);
		dispscore = true;
	}
		
	
	void OnGUI ()
	{
		
		textStyle.fontSize = Screen.width / 30;
		textStyle.fontStyle = FontStyle.Bold;
		textStyle.normal.textColor = Color.white;
		textStyle.font = scoreFont;	


		// Started on every OnGUI call. The zero-second wait lets the labels appear from the next
		// GUI pass on.
		StartCoroutine ("delayforscoredisplay");
		
		if (dispscore) {
			GUI.Label (new Rect (Screen.width / 3.05f, Screen.height / 3.5f, 200, 100), "Level Score   : ", textStyle);
			GUI.Label (new Rect (Screen.width / 3.05f, Screen.height / 2.75f, 200, 100), "Time Bonus   : ", textStyle);
			GUI.Label (new Rect (Screen.width / 3.05f, Screen.height / 2.3f, 200, 100), "Goods Bonus : ", textStyle);
			GUI.Label (new Rect (Screen.width / 3.05f, Screen.height / 2, 200, 100), "Total Score    : ", textStyle);
			
			// The leading spaces push each number to the right of its caption on the same row.
			GUI.Label (new Rect (Screen.width / 2.55f, Screen.height / 3.5f, 200, 100), "                  " + levelscore.ToString (), textStyle);
			GUI.Label (new Rect (Screen.width / 2.55f, Screen.height / 2.75f, 200, 100), "                  " + timebonus.ToString (), textStyle);
			GUI.Label (new Rect (Screen.width / 2.55f, Screen.height / 2.3f, 200, 100), "                  " + goodsscore.ToString (), textStyle);
			GUI.Label (new Rect (Screen.width / 2.55f, Screen.height / 2, 200, 100), "                  " + PlayerPrefs.GetInt (gameEnum.Score).ToString (), textStyle);
		}
	}
		
	private void authenticationSucceededEvent (string param)
	{
		Debug.Log ("authenticationSucceededEvent: " + param);
	}


	void MovementControl (Vector2 position)
	{
		if (GUI_LevelCmpltd.myScript.Btn_Home.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();
			Application.LoadLevel ("MenuScene");        
		}
		
		if (GUI_LevelCmpltd.myScript.Btn_Replay.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();
			// Replay resets the goods count and time limit for the same level from the per-level
			// arrays, which are indexed from zero, hence the minus one.
			selectlevel.goodscount = selectlevel.maxgoods [selectlevel.kkcurrentlevel - 1];
			selectlevel.kkmaxtime = selectlevel.kkmaxtimearr [selectlevel.kkcurrentlevel - 1];
			Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
			Application.LoadLevel ("Loading");
		}

		if (GUI_LevelCmpltd.myScript.Btn_Next.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();

			// Levels below 10 move on to the next level. Finishing level 10 or higher loads the
			// GameWin scene instead.
			if (JControlledCar.currentlevel < 10) {
					
				nextlevel = nextlevel + 1;
				print (JControlledCar.currentlevel + "::===LEVELCOMPLETE" + nextlevel);
				// Example: after level 4, nextlevel becomes 5 and index 4 of each array is read,
				// and Loading will open "LEVEL5".
				selectlevel.goodscount = selectlevel.maxgoods [nextlevel - 1];
				selectlevel.kkmaxtime = selectlevel.kkmaxtimearr [nextlevel - 1];
					
				Loading.levelName = "LEVEL" + nextlevel;
				selectlevel.kkcurrentlevel = nextlevel;
				selectlevel.kklevelname = Loading.levelName;

				Application.LoadLevel ("Loading");
					
			} else {
				Application.LoadLevel ("GameWin");
			}
		}

		if (GUI_LevelCmpltd.myScript.Btn_Mg.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();
			gameConfigs.moreGames ();
		}

		if (GUI_LevelCmpltd.myScript.Btn_Lb.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();

			// When the player is not signed in, the tap only starts sign-in, and a second tap is
			// needed to open the leaderboard.
			if (!PlayGameServices.isSignedIn ()) {
				PlayGameServices.authenticate();
			} else {
				PlayGameServices.showLeaderboard (GSConfig.LB_1, GPGLeaderboardTimeScope.GPGLeaderboardTimeScopeAllTime);
			}
		}

		if (GUI_LevelCmpltd.myScript.Btn_Achv.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();

			// Works the same way as the leaderboard button: sign in first, then show achievements.
			if (!PlayGameServices.isSignedIn ()) {
				PlayGameServices.authenticate();
			} else {
				PlayGameServices.showAchievements();
			}
		}
		
		if (GUI_LevelCmpltd.myScript.Btn_Fb.GetScreenRect ().Contains (position)) {
			Sound_Btn.audio.Play ();
			gameConfigs.postOnFacebook ();
		}
		
		
		
	}
}
