/*
 * Turns touches, left mouse presses and arrow keys into two static per-frame flags for
 * accelerating and braking that other scripts can read. Update clears both flags, then passes
 * every touch point and the held mouse position to MovementControl, which sets a flag and shows
 * the pressed texture when the point lies on a button.
 */
using UnityEngine;

public class multitouch : MonoBehaviour{
	public GUITexture Gbrake;
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;
	public GUITexture GDrivee;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive ;

	private int BTouchCount;
	private bool Released;
	public static GameObject controls;
	public Texture AccelDown;
	public Texture AccelUp;
	public Texture BreakDown;
	public Texture BreakUp;
	
	
	
	
	private void MovementControl(Vector2 position)
	{
		if (controls.activeInHierarchy) {
			if (GDrivee.GetScreenRect ().Contains (position)){
				GDrivee.texture = AccelDown;
				accelG = true;
			}
			if (Gbrake.GetScreenRect ().Contains (position)) {
				Gbrake.texture = BreakDown;
				deAccelG = true;
			}
		}
	}
	
	/// <summary>
	/// Sizes both buttons from the screen size and hides the named control panel, so touch and
	/// mouse input do nothing until the panel is activated elsewhere.
	/// </summary>
	private void Start(){
		gearG=false;
		
		GDrivee.pixelInset = new Rect(0, 0, Screen.width/14, Screen.height/4.5f);
		Gbrake.pixelInset = new Rect(0, 0, Screen.width/10, Screen.height/8);
		controls = GameObject.Find("NewPlayareabtns");
		controls.SetActive(false);
		
	}
	
	
	
	private void Update(){
		accelG = false;
		deAccelG = false;
		Input.multiTouchEnabled = true;
		for (int i = 0; i < Input.touchCount; i ++) {
			MovementControl(Input.touches [i].position);
		}
		
		if (Input.GetMouseButton(0)){
			MovementControl(Input.mousePosition);
		}
		
		
		// Only releasing the left mouse button restores the unpressed textures.
		if (Input.GetMouseButtonUp(0)){
			
			GDrivee.texture = AccelUp;
			Gbrake.texture = BreakUp;
		}
		
		// The arrow keys set the flags even while the panel is hidden.
		if (Input.GetKey(KeyCode.UpArrow)) 
		{
			accelG=true; 
		}
		if (Input.GetKey(KeyCode.DownArrow)) 
		{
			deAccelG=true;
		}
	}

	private void OnMouseDrag(){
	}
}
