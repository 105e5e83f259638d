/*
 * Shows the level-failed screen and handles taps on its buttons. Start reads shared static game
 * state to pick one failure message: time up, out of goods, or a plain failure. It sizes each
 * GUITexture against a 1280x480 reference and animates the pieces into place with iTween. Update
 * passes each left-click position to MovementControl unless the more-games web view is open.
 * MovementControl either returns to the menu or resets the goods count and time limit and reloads
 * the level through the Loading scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class levelfail : MonoBehaviour
{
	
	private GUITexture background;
	private GUITexture brsh;
	private GUITexture lboard; 
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture next;	
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;
	private GUITexture lcbox; 
	private GUITexture failedtext;
	private GUITexture glassbreak;
	
	private int reloadlevel;
	
	Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1);
	Vector3 _homepos = new Vector3(0.1f,0.13f,1);
	Vector3 _retrypos = new Vector3(0.4f,0.05f,1);
	Vector3 _mgamespos = new Vector3(0.72f,0.15f,1);
	Vector3 _nextpos = new Vector3(0.44f,0.075f,1);
	Vector3 _titlepos = new Vector3(0.315f,0.78f,1);
	Vector3 failedpos=new Vector3(0.31f,0.5f,2);
	Vector3 gbreakpos = new Vector3(0.24f,0.25f,1.5f);
	
	
	bool mgamesclicked;

	void Start ()
	{
		// Captured once at Start so a later retry reloads the level that was just failed, read
		// from JControlledCar's static rather than selectlevel.
		reloadlevel = JControlledCar.currentlevel;
		
		background = GameObject.Find("BG").guiTexture;
		// The pixelInset line after each buttoncalculations call reads the shared statics
		// guiControl.ydashval and zval, so every texture keeps its own call-then-assign pair in
		// this order. Both width and height are divided from Screen.width. For example, a
		// 1280-pixel-wide screen with ydashval 4 gives a 320-pixel-wide inset.
		guiControl.buttoncalculations(background.gameObject.guiTexture.pixelInset.width, background.gameObject.guiTexture.pixelInset.height, 1280, 480);
		background.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		title= GameObject.Find("title").guiTexture;
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);
		title.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	
		
		
		//----------------level failed displaying text--------------------
		
		if (newsmoothfollow.kktotalTime <= 0)
		{
			// Time running out is tested first, so when kktotalTime is 0 or below the "timeup"
			// message is shown even if the goods are also gone.
			failedtext = GameObject.Find("timeup").guiTexture;
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width, failedtext.gameObject.guiTexture.pixelInset.height, 1280, 480);
			failedtext.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
			
		
		}
		else if (selectlevel.goodscount <= 0 && JControlledCar.finshpointnogoods)
		{
			// Reached only while time remains. The flag is cleared here so it does not carry into
			// a later failure screen.
			JControlledCar.finshpointnogoods = false;
			failedtext = GameObject.Find("nogoods").guiTexture;
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width, failedtext.gameObject.guiTexture.pixelInset.height, 1280, 480);
			failedtext.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
			
			
			
		}else{
			
			// Any other failure falls through to the generic message.
			failedtext = GameObject.Find("levelfailed").guiTexture;
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width, failedtext.gameObject.guiTexture.pixelInset.height, 1280, 480);
			failedtext.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	
		}
		
		
		
	
		glassbreak = GameObject.Find("glassbreak").guiTexture;
		guiControl.buttoncalculations(glassbreak.gameObject.guiTexture.pixelInset.width, glassbreak.gameObject.guiTexture.pixelInset.height, 1280, 480);
		glassbreak.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	
		
		
		
		
		//----------------menu items--------------------
		
		
		home = GameObject.Find("home").guiTexture;
		guiControl.buttoncalculations(home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height, 1280, 480);
		home.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	
		
		retry = GameObject.Find("replay").guiTexture;
		guiControl.buttoncalculations(retry.gameObject.guiTexture.pixelInset.width, retry.gameObject.guiTexture.pixelInset.height, 1280, 480);
		retry.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	

		
		mgames = GameObject.Find("mgames").guiTexture;
		guiControl.buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280, 480);
		mgames.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);	

		
		//=========================tween==========================
		
		iTween.FadeTo(failedtext.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",1,"easetype",iTween.EaseType.easeInCubic));
		// The failure text and the three buttons all wait 1 s. The background fade and title move
		// start at once, so the backdrop settles before the content slides in.
		iTween.MoveTo(failedtext.gameObject,iTween.Hash("x",failedpos.x,"y",failedpos.y,"z",failedpos.z,"time",0.75f,"delay",1,"easetype",iTween.EaseType.easeOutQuint));
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlepos.x,"y",_titlepos.y,"z",_titlepos.z,"time",0.75f,"delay",0,"easetype",iTween.EaseType.easeOutQuint));
		
		
		iTween.MoveTo(home.gameObject,iTween.Hash("x",_homepos.x,"y",_homepos.y,"z",_homepos.z,"time",0.75f,"delay",1,"easetype",iTween.EaseType.easeOutQuint));
		iTween.MoveTo(retry.gameObject,iTween.Hash("x",_retrypos.x,"y",_retrypos.y,"z",_retrypos.z,"time",0.75f,"delay",1,"easetype",iTween.EaseType.easeOutQuint));
		// The onComplete on this tween makes iTween call callingadd on this object once the mgames
		// button arrives, about 1.75 s after Start.
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"z",_mgamespos.z,"time",0.75f,"delay",1,"easetype",iTween.EaseType.easeOutQuint,"onComplete","callingadd","onCompleteTarget",this.gameObject));
		
	
		// The glass-break overlay starts after only 0.1 s and finishes in 0.5 s, ahead of the
		// other elements.
		iTween.MoveTo(glassbreak.gameObject, iTween.Hash("z",gbreakpos.z,"x",gbreakpos.x,"y",gbreakpos.y,"time",0.5f, "delay",0.1f,"easetype",iTween.EaseType.easeOutQuint));
		
		// Started by name, so it could also be stopped by that string. It waits 2 s before ending.
		StartCoroutine("levelfailteadd");
	}
	void callingadd(){
		
	}
	IEnumerator levelfailteadd(){
		
		yield return new WaitForSeconds(2f);
		
	}
	void Update ()
	{		
		// GetMouseButtonDown is true only on the frame button 0 is pressed, so a held press fires
		// once.
		if (Input.GetMouseButtonDown(0))
		{
			// Taps are ignored while the more-games web view covers the screen.
			if (!WebViewTest.ismoreGamesShowing)
			{
				MovementControl(Input.mousePosition);
			}
		}
		
	
		float a = 1.0F;
		
		a -= Time.deltaTime;
		
		if (a <= 0.0F)
		{
   	    }
		
		
	}

void OnGUI()
{
}
	void MovementControl(Vector2 position)
	{
		// Input.mousePosition and GetScreenRect are both screen pixels with a bottom-left origin.
		// Each button is tested separately rather than with else-if.
		if (home.GetScreenRect().Contains(position)){
			Application.LoadLevel("MenuScene"); 	
		}
		if (retry.GetScreenRect().Contains(position)){
			
			// Levels are numbered from 1, so kkcurrentlevel 3 reads maxgoods[2]. This restores the
			// full load before replaying.
			selectlevel.goodscount = selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			MonoBehaviour.print(selectlevel.goodscount+"==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			
		    selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			// Loading.levelName must be set before switching scenes so the Loading scene knows its
			// target. For example, reloadlevel 5 gives "LEVEL5".
			Loading.levelName="LEVEL"+reloadlevel;
			Application.LoadLevel ("Loading");
			
		   
		   
		}
		
		if (mgames.GetScreenRect().Contains(position)){
		}
		
		
	}


}
