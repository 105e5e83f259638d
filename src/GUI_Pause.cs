/*
 * Runs the pause panel: Start scales its textures from a 1280x800 layout to the actual screen, and
 * Awake sets the sound icon and the Mute flag from the current AudioListener volume. When the
 * more-games web view is not showing, each left press goes to MovementControl. It hit-tests every
 * button, then closes the panel, reloads a scene, opens more games or toggles the sound.
 */
using System;
using UnityEngine;

public class GUI_Pause : MonoBehaviour
{
	public GUITexture Panel_Pause;
	public GUITexture Btn_Sound;
	public GUITexture Btn_Close;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Home;
	public GUITexture Btn_Reply;
	
	
	
	float GUIPageWidth = 1280f;
	float GUIPageHeight = 800f;
	
	
	public Texture Sound_OnTex;
	public Texture Sound_OffTex;
	
	bool Mute;
	

	void Start ()
	{	
		GuiTextureSizer(Panel_Pause,1044f,530f);
		GuiTextureSizer(Btn_Sound,104f,102f);
		GuiTextureSizer(Btn_Close,72,72f);
		GuiTextureSizer(Btn_Mg,104f,102f);
		GuiTextureSizer(Btn_Home,104,102f);		
		GuiTextureSizer(Btn_Reply,104f,102f);
	}

	void Awake ()
	{
		// Only exact volumes of 0 and 1 are handled. Any other value leaves the icon as assigned
		// and Mute false.
		if(AudioListener.volume == 0)
		{


			Btn_Sound.guiTexture.texture = Sound_OffTex;
			Mute = true;
		}
		if(AudioListener.volume == 1)
		{
			Btn_Sound.guiTexture.texture = Sound_OnTex;
		}
	}

	void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight)
	{
		// The design ratio is kept on both axes. On a 1920x1080 screen the 1044x530 panel becomes
		// 1566x715.5 pixels, with a zero offset from the element's position.
		GUITextureName.pixelInset = new Rect(0,0,Screen.width*( GUITextureWidth / GUIPageWidth),Screen.height*(GUITextureHeight /GUIPageHeight));
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{			
			MovementControl(Input.mousePosition);
		}		
		
	}




	void MovementControl(Vector2  position)
	{

		// Each button is checked by its own if, not else-if, so a press inside overlapping rects
		// runs every matching branch.
		if((Btn_Close as GUIElement).GetScreenRect().Contains(position))
		{
			
			print("Close Button Pressed");
			gameObject.SetActive(false);
			// Time.timeScale is global and carries over into later scenes, so each exit path sets
			// it back to 1.
			Time.timeScale = 1;
			JControlledCar.ispaused = false;
					// The volume is restored from the icon being shown, so the icon texture serves
					// as the record of the mute choice.
					if(Btn_Sound.guiTexture.texture == Sound_OffTex)
					{
						AudioListener.volume = 0;				
					}
					else
					{
						AudioListener.volume = 1;				
					}
		}
		if((Btn_Home as GUIElement).GetScreenRect().Contains(position))
		{
			
			print("Btn_Home Button Pressed");
			Time.timeScale = 1;
			Application.LoadLevel("MenuScene");
		}		

		if((Btn_Mg as GUIElement).GetScreenRect().Contains(position))
		{
			
			print("Mg Button Pressed");
			gameConfigs.moreGames();
			Time.timeScale = 1;
		}	
		
		
		
		
		
		
		
		if((Btn_Sound as GUIElement).GetScreenRect().Contains(position))
		{
			
			print("Sound Button Pressed");
			
			if(!Mute)
			{
				AudioListener.volume = 0;				
				Btn_Sound.guiTexture.texture = Sound_OffTex;
				Mute = true;	
				print("Sound Off");
			}
			else if(Mute)
			{			
				AudioListener.volume = 1;
				Btn_Sound.guiTexture.texture = Sound_OnTex;
				Mute = false;
				print("Sound On");
			}
		}
		
		
		if((Btn_Reply as GUIElement).GetScreenRect().Contains(position))
		{
			
			print("Reload Button Pressed");
			Time.timeScale = 1;
			Application.LoadLevel(selectlevel.kklevelname);
		}
		
		
		
	}	
	
	
	

}
