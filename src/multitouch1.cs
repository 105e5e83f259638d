/*
 * Reads on-screen drive, brake and gear textures, the mouse and the arrow keys into the static
 * accelG, deAccelG and gearG flags. Update clears accelG and deAccelG each frame, then passes
 * every touch position and a held mouse to MovementControl, which sets a flag for each texture the
 * point lies in. gearG instead toggles once per press.
 */
using UnityEngine;

public class multitouch1 : MonoBehaviour
{
	public static bool accelG = false,deAccelG,gearG;
	public GUITexture Gbrake, GDrivee, Ggear;
	public bool DriveBackwards, Drive;
	private int BTouchCount;
	private bool Released ;
	public GUITexture texture;
	public static float angle;
	private Rect rect;
	private Vector2 pivot;
	private bool rotating;
	private float initialMouseAngle;
	public Vector2 size = new Vector2 (128, 128);
	private Vector2 pos = new Vector2 (0f, 0f);
	bool steertouch;

	void MovementControl (Vector2 position)
	{
		
		if (GDrivee.GetScreenRect ().Contains (position)) {
						
			accelG = true;
			print ("accelaration");

		}
		if (Gbrake.GetScreenRect ().Contains (position)) {
						
			deAccelG = true; 
			print ("deaccelaration");
		}
		// Flips once a press: only on the first contact after a frame with no finger on the button.
		if (Ggear.GetScreenRect ().Contains (position)) {
						if (gearG == false && Released) { 
							gearG = true; 
				}
				else if (gearG == true && Released) { 
							gearG = false; 
				}
				// Cleared at once so a second finger on the gear in the same frame does not flip
				// it back. For example, frame 1 with no touch sets Released true, frame 2 with a
				// touch flips gearG, and frame 3 with the touch still held leaves it unchanged.
				Released = false;
				BTouchCount++;
		}
		if (rect.Contains (position)) {
			steertouch = true;
			print("steer touch" + steertouch);
		}
	}
	void Start ()
	{
		gearG = false;
		UpdateSettings ();
		// Screen.width / 12 is integer division: 1280 px gives 106 px square buttons.
		GDrivee.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);
		Gbrake.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);
		Ggear.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 12);


	}

	void UpdateSettings ()
	{
		// The steering rect is size centred an eighth of the way across the screen, at mid height.
		pos = new Vector2 (Screen.width / 8, Screen.height / 2);
		rect = new Rect (pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2 (rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	void OnGUI ()
	{
		
		if (Application.isEditor)
			UpdateSettings ();
			if (steertouch == true) {

				Matrix4x4 oldMatrix = GUI.matrix;
				GUIUtility.RotateAroundPivot (angle, pivot);
				GUI.matrix = oldMatrix;
			}

	}
	
	// Update is called once per frame
	void Update ()
	{

		print ("value of gear" + gearG);
		// Cleared before the touch pass, so accelG and deAccelG are true only in frames where
		// something holds them.
		accelG = false;
		deAccelG = false;
		BTouchCount = 0;
		Input.multiTouchEnabled = true;
		for (int i = 0  ; i < Input.touchCount; i++) {
						MovementControl (Input.touches [i].position);
				}
				if (Input.GetMouseButton (0)) {
						MovementControl (Input.mousePosition);
				}
				// True only when no point touched the gear this frame; MovementControl reads it in
				// the next frame.
				Released = BTouchCount == 0;
		if (Input.GetKey (KeyCode.UpArrow)) {
			accelG = true; print ("SpaceGotPressed");
		}
		if (Input.GetKey (KeyCode.DownArrow)) {
			deAccelG = true; print ("SpaceGotPressed");
		}
		}
}
