/*
 * Keeps one persistent object that sets up ads, the rate prompt and default PlayerPrefs; other
 * code reaches it through the static mee or its static methods. Callers pass a page name to
 * runActions, which logs it and hands the matching action list from LoadXML to loadActions. Each
 * action there shows an interstitial, asks for a rating or spawns the promo prefab. Ad events set
 * the static AdmobReady flag that ImageLoaderDaldalor waits on. An optional popup image is
 * downloaded at Start, shown only on level complete or fail pages, and opened through
 * MovementControl on click, while Update also handles the Escape key.
 */
using UnityEngine; 
using System;
using System.Collections;
using System.Collections.Generic;

public class gameConfigs : MonoBehaviour 
{	
	
	public static bool isLoggedinOnFacebook;
	public static bool haspublishpermissions;
	
	
	public static gameConfigs mee ;
	GameObject menuImg;
	
	
	
	/// <summary>
	/// Starting far in the past lets the first ad pass the gap check in showAbMobAd. With an
	/// AdmobTimer of 60, for example, the threshold is -60, so any Time.time qualifies.
	/// </summary>
	public static float adshowenAt = -120;
	public static string APP_ID = "com.daldalor.hilltransporter3d"; 	
		
	//pushwoosh 
	private static AndroidJavaObject pushwoosh;

	void Awake () 
	{		
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
		// Surviving scene loads keeps the ad listeners and the popup handling alive for the whole
		// session.
		DontDestroyOnLoad(gameObject);
		mee = this;		
	}
	
	
	void Start()
	{
		if(LoadXML.ForMobile)
		{
			AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
			AdMobAndroid.requestInterstital(LoadXML.ADMOB_ID);
			
			//add listeners
			AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
			// A failed interstitial and a received one both set AdmobReady, so a screen waiting on
			// that flag moves on either way.
			AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;
			AdMobAndroidManager.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
			
			
			ChartboostAndroid.init(LoadXML.CHARTBOOST_ID,LoadXML.CHARTBOOST_ID2,true);
			ChartboostAndroid.cacheInterstitial("splash-screen");
			ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
			ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;

			RateMeListener.OnRateClickedEvent += OnRateClicked;
			RateMeListener.OnRemindMeClickedEvent += OnRemindMeClicked;
			
			
			RateMe.setRemindMeDelay(new TimeSpan(0,0,0,1));
			
			
				
		}
		
		if(!PlayerPrefs.HasKey("newgamename"))
		{
			PlayerPrefs.SetString("newgamename","somegame");	
		}
		if(!PlayerPrefs.HasKey("oldgames"))
		{
			PlayerPrefs.SetString("oldgames","alloldgames");
		}
		
		
			
			
		// Defaults are written only when a key is missing, so stored values survive restarts.
		// NoAds holds the string "true" or "false", and the ad code tests for != "true".
		if(!PlayerPrefs.HasKey(gameEnum.NoAds))
		{	
			PlayerPrefs.SetString(gameEnum.NoAds,"false");
		}
		Debug.Log(LoadXML.popUpRequire);
		if(LoadXML.popUpRequire)
		{
			Debug.Log("Loaded Small Adss");
			StartCoroutine(LoadPopup());
			
		}
		else
			Debug.Log("Small Ad is Off");

		
	

	}
	void runloc()
	{
		PushNotificationsAndroid.pushwoosh.Call("scheduleLocalNotification","testing code..",10);
	}
	void ResetAllPLayerPrefs()
	{
	
	}
	void UnlockAllPlayerPrefs()
	{
	 
	}
	
	void didCacheInterstitialEvent(string location)
	{
		Debug.Log("didCacheInterstitialEvent: " + location);
	}	
	void didFinishInterstitialEvent(string param)
	{
		Debug.Log("didFinishInterstitialEvent: " + param);
	}
	
	/// <summary>
	/// Runs from OnDisable and clears the once-per-session click guards; promoteClickOnce is not
	/// among the flags it clears.
	/// </summary>
	public static void resetAll()
	{
		rateClcikedOnce = false; 
		mgClcikedOnce = false;
		FbClcikedOnce = false;
		buyProClcikedOnce = false;
		gamePromoClcikedOnce = false;
		gamePromoClcikedOnce2 = false;

	}
	public static void postOnFacebook()
	{		
		Facebook_Temp.fbTemp.CallFBLogin();
	}
	
	public static void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( error );
		}
		else
		{
			Prime31.Utils.logObject( result );
		}
	}
	
	public static bool rateClcikedOnce;
	public static bool promoteClickOnce;
	static bool mgClcikedOnce;
	static bool FbClcikedOnce;
	static bool buyProClcikedOnce;
	static bool gamePromoClcikedOnce;
	
	
	static bool gamePromoClcikedOnce2;
	
	
	public static void moreGames()
	{
		// mgClcikedOnce is private and is only ever set to false in this class, so every call
		// opens the web view.
		if(!mgClcikedOnce)
		{		
			WebViewTest.mee.myStart();
		}
	
	}
	public static void rateUs()
	{
		// The store page opens at most once until resetAll clears the flag, and buyPro works the
		// same way.
		if(!rateClcikedOnce)
		{	
			Application.OpenURL("market://details?id=" + APP_ID);		
			rateClcikedOnce = true;
		}
		
	}
	
	public static void buyPro()
	{
		if(!buyProClcikedOnce)
		{		
			Application.OpenURL("market://details?id=" + APP_ID);		
			buyProClcikedOnce = true;	
		}	
	}
	
	public static void promoUs()
	{		
		if(!promoteClickOnce)
		{	
			Application.OpenURL(LoadXML.imgLinkTo);		
			promoteClickOnce = true;
		}	
	}
	
	 public static int adMobsCount;
	 
	//admob listeners
	void failedToReceiveAdEvent( string error )
	{	
		AdmobReady = true;
		Debug.Log( "failedToReceiveAdEvent: " + error );
	}
	
	void interstitialDismissingScreenEvent()
	{	
		
		// The next interstitial is requested 40 seconds after the current one is dismissed.
		Invoke("loadnextad",40);
	}
	 
	public static bool AdmobReady;
	void interstitialReceivedAdEvent()
	{
		AdmobReady =true;
		Debug.Log( "interstitialReceivedAdEvent" );
	}
			
	public static bool rated;
	public static bool backClicked;

	
	void loadnextad()
	{
		AdMobAndroid.requestInterstital(LoadXML.ADMOB_ID);
		print("after 30sec. request for next add..");
	}	
	void showAbMobAd()
	{

		Debug.Log("---------------- showAdmobAd ------------------");
		Debug.Log("---time::::"+Time.time+"---- delay time----" + (adshowenAt+LoadXML.AdmobTimer));
		
		// There are two gates: the time since the last AdMob show must exceed AdmobTimer, and the
		// player must not have bought NoAds.
		if(Time.time > adshowenAt+LoadXML.AdmobTimer && PlayerPrefs.GetString(gameEnum.NoAds) !="true")
		{	
			
			// adMobsCount grows on both branches, so once it passes AdmobMaxReq every later ad
			// goes to Chartboost. With AdmobMaxReq at 2, counts 0 to 2 show AdMob and count 3
			// onward shows Chartboost. Only the AdMob branch resets adshowenAt.
			if(adMobsCount > LoadXML.AdmobMaxReq)
			{
			ChartboostAndroid.showInterstitial("splash-screen");
				
			}
			else
			{
			Debug.Log("------------ show ad from game configs --------------");

			adshowenAt = Time.time;
			AdMobAndroid.displayInterstital();
			
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages","Admobt displayedInterstital",null,-1);
			}
			
			
			}
			
			
			adMobsCount++;
			print("adMobsCount"+adMobsCount);
			
			
				
		}
		else
		{

			Debug.Log("----------- ad display timeer is low so dont display");
		
		}

	}
	int k;

	void forRateCheck()
	{

		//mobile back buton check
        if (Input.GetKeyDown(KeyCode.Escape))       // Escape Pressed
        {
			Debug.Log("unity Clicked...onEscp");
			// backClicked stays true until one of the rate dialog's buttons clears it.
			backClicked = true;
			// The back key first closes the more-games view if it is open; otherwise it calls
			// myStart2 on that view.
			if(WebViewTest.ismoreGamesShowing)
			{
				Debug.Log("unity Hidinggg clicked hidWebView");
				WebViewTest.mee.hidWebView();
			}
			else
			{
				Debug.Log("unity EEEEEEEEEEEEEscape clicked");
				
				WebViewTest.mee.myStart2();
			}
		}
	}
	public void OnRateClicked()
	{
		backClicked =false;
		Debug.Log("RateMePluginExample - Rate button clicked");    
	}
	
	public void OnRemindMeClicked()
	{
			Debug.Log("Rate RemindMe button clicked"+" backClicked"+ backClicked);
			backClicked =false;    

	}

void OnDisable()
	{
		resetAll();
	}
	void Update()
	{
		if(Input.GetMouseButtonUp(0))
		{		

			MovementControl(Input.mousePosition);
		}	
			
		forRateCheck();
	}
	
	public void runActions(string actionn,int levelNo)
	{
		// Off mobile nothing runs, not even the analytics events.
		if(!LoadXML.ForMobile)
		{
			print("runActions..You Don't Have Mobile..?"+actionn);
			return;
		}
		
		
			
			print("Unittyy Running ADActions"+actionn);

			
			
		
		if(actionn == LoadXML.MENU_page)
		{
			loadActions(LoadXML.MENUfs);
			FlurryAndroid.logEvent("Menu");	
			
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages","Menu",null,-1);
			}
			
			// The menu and in-game pages hide the popup, while the level complete and level fail
			// pages show it.
			if(menuImg!=null)
			{
				menuImg.SetActive(false);
			}
			
			


			
			AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.example.passmsg.MainActivity");
		}
		else if(actionn == LoadXML.INGAME_page)
		{
			print("prirovex InGame request Add..");
			
			FlurryAndroid.logEvent("InGame "+1);	
			
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages","InGame "+1,null,-1);
			}
			loadActions(LoadXML.INGAMEfs);
				AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.example.passmsg.MainActivity");
			UnityPlayer.CallStatic("hideLayout");
			if(menuImg!=null)
			{
				menuImg.SetActive(false);
			}
		}
		else if(actionn == LoadXML.LEVELCOMPLETE_page)
		{
			
			loadActions(LoadXML.LEVELCOMPLETEfs);
			FlurryAndroid.logEvent("LevelComplete "+1);	
			
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages","LevelComplete "+1,null,-1);
			}
			if(menuImg)
			{
				menuImg.SetActive(true);
			}
				AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.example.passmsg.MainActivity");
			UnityPlayer.CallStatic("hideLayout");
		}
		else if(actionn == LoadXML.LEVELFAIL_page)
		{
			
			loadActions(LoadXML.LEVELFAILfs);
			FlurryAndroid.logEvent("LevelFail "+levelNo);
			
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("pages","LevelFail "+1,null,-1);
			}
			if(menuImg)
			{
				menuImg.SetActive(true);
			}
				AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.example.passmsg.MainActivity");
			UnityPlayer.CallStatic("hideLayout");
		}
		else
		{
			FlurryAndroid.logEvent("Action_"+actionn+"_"+1);	
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit("Action ",actionn,null,-1);
			}
		}
		
	}
	string actionn = "";
	
	/// <summary>
	/// Actions run in list order within one call, and any string that matches none of the LoadXML
	/// action constants is skipped.
	/// </summary>
	void loadActions(List<string> allActions)
	{
		
		for(k=0;k<allActions.Count;k++)
		{
			actionn = allActions[k];
			Debug.Log("unity Run Action****************"+actionn);
			print("chart boost should come 1.................."+GUI_MenuScript.showedtimes);
			
			if(actionn==LoadXML.ACTION_Admob)
			{
				showAbMobAd();
			}
			else if(actionn==LoadXML.ACTION_Chart)
			{
				// Chartboost is shown only once the menu's showedtimes counter exceeds 2 and ads
				// are not switched off.
				if(GUI_MenuScript.showedtimes>2 && PlayerPrefs.GetString(gameEnum.NoAds) !="true")
				{
				ChartboostAndroid.showInterstitial("splash-screen");
				print("chart boost should come 2.................."+GUI_MenuScript.showedtimes);
				}
			}
			else if(actionn==LoadXML.ACTION_Rate)
			{
				RateMe.askToRate (APP_ID,"Congratulationsss..","Please rate 3D BALL BALANCE and Play Next Level!","Rate",null,"Cancle");
			}
			else if(actionn==LoadXML.ACTION_Promo)
			{
				print("can load Promo Img");
				// Loads the PromoSet prefab from Resources and creates a new instance each time
				// this action runs.
				GameObject.Instantiate(Resources.Load("PromoSet"));
			}
		}		
				
	}
	
	/// <summary>
	/// Downloads the popup image from imgPromoPath. On an error, menuImg stays null, and each later
	/// use checks for that.
	/// </summary>
	IEnumerator LoadPopup ()
	{
	
	Debug.Log("----- IEnumerator LoadImage----:imgg");
	Debug.Log(LoadXML.imgPromoPath);
	string link = LoadXML.imgPromoPath.ToString();
	WWW www2 = new WWW (link);
				
				
	yield return www2;

				if(www2.error == null)
				{

					
					
				menuImg = new GameObject();
				// The popup must persist along with this object, since runActions toggles it
				// across scenes.
				DontDestroyOnLoad(menuImg);
				menuImg.AddComponent("GUITexture");
				menuImg.transform.localScale = Vector3.zero;
					
				// The popup is a square sized at 17.5% of the screen width on both sides, for
				// example 224x224 pixels on a 1280-wide screen, with its corner at viewport point
				// (0.8, 0.3).
				menuImg.guiTexture.pixelInset = new Rect(0,0,Screen.width*.175f,Screen.width*.175f);
				menuImg.transform.position = new Vector3(0.8f,0.3f,20);
					

				menuImg.guiTexture.texture = www2.texture;
				// The popup stays hidden until a level complete or level fail page shows it.
				menuImg.SetActive(false);

				}
				else
				{
				print("prirovex popup png NOT loaded=");
				
				}


	}

	
	void OnLevelWasLoaded(int level)
	{
		// Entering the loading or menu scene hides the popup, whatever state it was left in.
		if(menuImg != null && (Application.loadedLevelName == "Loading" || Application.loadedLevelName == "MenuScene"))
		{
			menuImg.SetActive(false);
		}
	}
	
	void MovementControl(Vector2  position)
	{
		
		// Clicks count only while the popup is shown, so the rect of a hidden popup takes no
		// presses.
		if(menuImg != null && menuImg.guiTexture != null && menuImg.activeInHierarchy )
		{
			if(menuImg.guiTexture.GetScreenRect().Contains(position))
			{
			

				Analytics.gua.sendEventHit("pages","popupadclick",null,-1);
				Application.OpenURL(LoadXML.imgPromoLinkTo);			
			}
		}
	
	}
	
}
