/*
 * Draws a grid of ten level buttons with the immediate-mode GUI and loads a level's scene only if
 * the saved unlock count allows it. Start caches that count once and OnGUI checks each click
 * against the cached value, so progress saved while this screen is open is not seen until it
 * reloads.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	

	/// <summary>
	/// The saved LevelsUnlocked, read when the grid starts.
	/// </summary>
	private int levelcompletecheck1;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key has never been saved, which leaves only level 1 playable.
		levelcompletecheck1 = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);

	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){

		// Columns sit at a sixth, a third and half of the screen width, and rows at the height
		// divided by 8, 3.5, 2.25 and 1.6; on a 1200x800 screen, level 5 is at (400, 228.6) and
		// measures 150x100.
		Rect level1text= new Rect(Screen.width/6, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect level2text = new Rect(Screen.width/3, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect level3text = new Rect(Screen.width/2, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect level4text = new Rect(Screen.width/6, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect level5text = new Rect(Screen.width/3, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect level6text = new Rect(Screen.width/2, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect level7text = new Rect(Screen.width/6, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect level8text = new Rect(Screen.width/3, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect level9text = new Rect(Screen.width/2, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect level10text = new Rect(Screen.width/3, Screen.height/1.6f, Screen.width/8, Screen.height/8);




		if (GUI.Button(level1text,"LEVEL 1"))
		{
			// Level 1 has no unlock check.
			Application.LoadLevel("LEVEL1");
		}
		if (GUI.Button(level2text,"LEVEL 2"))
		{
			// Each later button loads level N only when the stored count is at least N; with a
			// count of 3, levels 2 and 3 open, while levels 4 to 10 ignore the click.
			if(levelcompletecheck1>1 || levelcompletecheck1==2)
			Application.LoadLevel("LEVEL2");
			
		}
		if (GUI.Button(level3text,"LEVEL 3"))
		{
			if(levelcompletecheck1>2 || levelcompletecheck1==3)
				Application.LoadLevel("LEVEL3");
			
		}
		if (GUI.Button(level4text,"LEVEL 4"))
		{
			if(levelcompletecheck1>3 || levelcompletecheck1==4)
				Application.LoadLevel("LEVEL4");
			
		}
		if (GUI.Button(level5text,"LEVEL 5"))
		{
			if(levelcompletecheck1>4 || levelcompletecheck1==5)
				Application.LoadLevel("LEVEL5");
			
		}
		if (GUI.Button(level6text,"LEVEL 6"))
		{
			if(levelcompletecheck1>5 || levelcompletecheck1==6)
				Application.LoadLevel("LEVEL6");
			
		}
		if (GUI.Button(level7text,"LEVEL 7"))
		{
			if(levelcompletecheck1>6 || levelcompletecheck1==7)
				Application.LoadLevel("LEVEL7");
			
		}
		if (GUI.Button(level8text,"LEVEL 8"))
		{
			if(levelcompletecheck1>7 || levelcompletecheck1==8)
				Application.LoadLevel("LEVEL8");
			
		}
		if (GUI.Button(level9text,"LEVEL 9"))
		{
			if(levelcompletecheck1>8 || levelcompletecheck1==9)
				Application.LoadLevel("LEVEL9");
			
		}
		if (GUI.Button(level10text,"LEVEL 10"))
		{
			if(levelcompletecheck1>9 || levelcompletecheck1==10)
				Application.LoadLevel("LEVEL10");
			
		}



	}
}
