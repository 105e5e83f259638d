/*
 * Shows a downloaded promo image full-screen before the menu, or moves on to the menu scene when
 * there is none. Without an image, Update loads the menu as soon as the interstitial flag in
 * gameConfigs is set, and otherwise schedules LoadMenu once as a four-second fallback. With an
 * image, a click on it opens its link, and the OnGUI close button destroys it and loads the menu.
 */
using UnityEngine;

public class ImageLoaderDaldalor : MonoBehaviour 
{

		
		
	public string menuLevelName = "MenuScene";
	
	
	public bool isPortraitGame;		
	

	
	public string gamePackageName = "com.daldalor.hilltransporter3d";
	
	public GUIStyle closeBtn;
	private GameObject menuImg;
	public static bool needChartBoost = true;
	

	private void getScores ()
	{
		if(LoadXML.promoImage != null)
		{
			menuImg = new GameObject();
			menuImg.AddComponent("GUITexture");
			// A zero scale makes the GUITexture's size come only from pixelInset, which here is
			// the full screen.
			menuImg.transform.localScale = Vector3.zero;
			
			menuImg.guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
			menuImg.transform.position = new Vector3(0,0,11f);
			
			menuImg.guiTexture.texture = LoadXML.promoImage;
		}
		else
		{
			Debug.Log("show image is off-- connecting to mainmenu");
			if(gameConfigs.AdmobReady)
			{
				Application.LoadLevel(menuLevelName);	
			}
		}

			
	}
	
	
	void Start ()
	{
	
	
		getScores ();
		

	}
	
	void OnGUI ()
	{
		if( menuImg != null)
		{
			if(GUI.Button(new Rect(Screen.width - 110,10,50,50),"",closeBtn))
			{
				Destroy(menuImg);
				
				enabled = false;
				Application.LoadLevel(menuLevelName);
				Analytics.gua.sendEventHit("pages","MenuAdClosed",null,-1);
			}
							
		}
	}

	
	int countLoad=0;
	
	
	void Update ()
	{
		
		if(gameConfigs.AdmobReady && LoadXML.promoImage == null)
		{
			print("prirovex admob is ready now.. loading menu...");
				Application.LoadLevel(menuLevelName);				
				gameConfigs.AdmobReady=false;
		}
		else if(countLoad==0 && LoadXML.promoImage == null)
		{
			// countLoad makes sure this fallback is scheduled only once. LoadMenu rechecks the
			// flag because Update may already have loaded the menu.
			Invoke("LoadMenu",4f);
			countLoad=1;
		}	
		// A release on the close button is left to OnGUI; its rect is counted from the bottom here.
		if (Input.GetMouseButtonUp(0) && !new Rect(Screen.width - 110, Screen.height - 60, 50, 50).Contains(Input.mousePosition))
		{		

			MovementControl(Input.mousePosition);
		}			
	}
	
	
	void LoadMenu()
	{
		if(!gameConfigs.AdmobReady && LoadXML.promoImage == null)
		{	
			Application.LoadLevel(menuLevelName);
			gameConfigs.AdmobReady=false;
		}
	}
	
	
	

	void MovementControl(Vector2  position)
	{
		
		// This check covers an image that was never created as well as one destroyed by the close
		// button.
		if(menuImg && menuImg.guiTexture)
		{
			if(menuImg.guiTexture.GetScreenRect().Contains(position))
			{
			
				Analytics.gua.sendEventHit("pages","MenuAdClick",null,-1);
				Application.OpenURL(LoadXML.imgLinkTo);			
			}
		}
	}

}
