/*
 * Runs a bike selection screen. A row of bikes under the Bikes object slides along x by 30 units
 * per slot, and the static clickCount holds the current slot from 0 to 6. Start slides the title,
 * home and store textures in with iTween and puts the row back on the stored slot, because
 * clickCount outlives the scene. Update steps the slot from clicks raycast onto objects named
 * "nxt" and "prev", and OnGUI does the same from drawn buttons. A held press over the home or
 * store texture loads the "menu" or "store" scene.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour
{
	private Vector3 _inittitlepos = new Vector3 (-1, 0.7f, 0);
	private Vector3 _titlepos = new Vector3 (0, 0.8f, 0);
	private Vector3 _inithomepos = new Vector3 (-1, 0.07f, 1);
	private Vector3 _initstorepos = new Vector3 (3.5f, 0.02f, 1);
	private Vector3 _homepos = new Vector3 (0.02f, 0.02f, 1);
	private Vector3 _storepos = new Vector3 (0.75f, 0.02f, 1);
	/// <summary>
	/// Spacing between slots along x: slot n sits at n * -30, so slot 3 is at x = -90.
	/// </summary>
	int increase = 30;
	GUITexture homebtn;
	GUITexture storebtn;
	float buttonwidth, buttonheight, pageres,minscreen;
	RaycastHit hit = new RaycastHit ();
	Ray ray = new Ray ();
	GUITexture mGames;
	GameObject basecircle;
	public GameObject Bikes;
	/// <summary>
	/// Slot count; the "nxt" raycast stops at totalBikes - 1 = 6.
	/// </summary>
	int totalBikes = 7;
	float[] num = new float[4];
	int[] numbers = new int[] { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 12000, 15000, 20000 };
	GUITexture title;
	float increment;
	public string selectedCar;
	public Color selectedOverColor;
	/// <summary>
	/// Static, so the chosen slot survives Application.LoadLevel and is read back in Start.
	/// </summary>
	public static int clickCount=0;
	public GUIStyle prev, next;
	// Use this for initialization
	void Start ()
	{
		homebtn = GameObject.Find ("home").guiTexture;
						homebtn.transform.position = _inithomepos;
						// The inset below is sized from guiControl.ydashval and guiControl.zval,
						// read right after this call with the texture's current inset size and
						// 1280 and 480 as arguments; the store button and title repeat the same
						// pair of steps.
						guiControl.buttoncalculations (homebtn.gameObject.guiTexture.pixelInset.width, homebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
						homebtn.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		// Each texture is first placed at a start position outside the 0 to 1 viewport range, then
		// tweened to its resting position after a 0.5 s delay; the title moves with no delay.
		iTween.MoveTo (homebtn.gameObject, iTween.Hash ("z", _homepos.z, "x", _homepos.x, "y", _homepos.y, "time", .5, "delay", .5, "easetype", "easeOutQuint"));
						storebtn = GameObject.Find ("storebtn").guiTexture;
						storebtn.transform.position = _initstorepos;
						guiControl.buttoncalculations (storebtn.gameObject.guiTexture.pixelInset.width, storebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
						storebtn.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		iTween.MoveTo (storebtn.gameObject, iTween.Hash ("z", _storepos.z, "x", _storepos.x, "y", _storepos.y, "time", .8, "delay", .5, "easetype", "easeOutQuint"));
		basecircle = GameObject.Find ("basecircle");
		mGames = GameObject.Find ("mgames").guiTexture;
		// Screen.width / 9 is integer division: a 1280 px wide screen gives a 142 px square.
		mGames.pixelInset = new Rect (0, 0, Screen.width / 9, Screen.width / 9);
		title = GameObject.Find("title").guiTexture;
		title = GameObject.Find ("title").guiTexture;
						title.transform.position = _inittitlepos;
						guiControl.buttoncalculations (title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);
						title.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
						iTween.MoveTo (title.gameObject, iTween.Hash ("z", _titlepos.z, "x", _titlepos.x, "y", _titlepos.y, "time", .5, "delay", 0, "easetype", "easeOutQuint"));
		// The row shows the kept slot.
		Bikes.transform.position = new Vector3 (clickCount * -increase, Bikes.transform.position.y, Bikes.transform.position.z);

	}

	// Update is called once per frame
	void Update ()
	{
	
		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The ray only reaches 7 units, so "nxt" and "prev" colliders farther from the camera
			// ignore clicks.
			if (Physics.Raycast (ray, out hit, 7)) {
				if (hit.transform.name == "nxt" && clickCount < totalBikes - 1) {
					clickCount++;
					// The target is absolute: going from slot 2 to 3 tweens x to -90 over 0.5 s.
					iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount * -increase, "time", 0.5f));
					if (Bikes.transform.position.x > -300) {
						}
					} 
				if (hit.transform.name == "prev" && clickCount > 0) {
						clickCount--;
						// At slot 0 the target is 0 * 30 = 0, the row's starting x.
						if (clickCount < 1) {
							iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount*increase, "time", .1));
						} else {
								iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount * -increase, "time", 0.1));
								
						}
					} 
				
				}
			
		}
		// Runs every frame the button is held, not just on the press, so dragging onto home or
		// store also triggers a scene load.
		if (Input.GetMouseButton (0)) {
			MovementControl (Input.mousePosition);
		}
		
	}
	
	void MovementControl (Vector2 position)
	{
		if (homebtn.GetScreenRect ().Contains (position)) {
			Application.LoadLevel ("menu");
		}
		if (storebtn.GetScreenRect ().Contains (position)) {
						Application.LoadLevel ("store");
				}
		if (mGames.GetScreenRect ().Contains (position)) {
		}
	}
	
	void OnGUI ()
	{
		// Next is drawn only up to slot 5, so a press moves to at most slot 6.
		if (clickCount <= 5) {
				// Buttons are squares of Screen.width / 15 placed by screen fractions; on a 1280 x
				// 720 screen next sits at about x 1113, y 389 and is about 85 px wide.
				if (GUI.Button (new Rect (Screen.width / 1.15f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "", next)) {
						if (increment >= 360) {
							}
						clickCount++;
						if (clickCount >= 7) {
								clickCount = 0;
						}
						iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount * -increase, "time", 0.5f));
				
				}
		
		}
		// Prev is hidden at slot 0, so clickCount cannot go below zero from here.
		if (clickCount > 0) {
				if (GUI.Button (new Rect (Screen.width / 9.2f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "	", prev)) {
						if (increment <= -360) {
								increment = 0;
								
						} 
						clickCount--;
						// Absolute targets, so a press during a running tween still ends on a slot.
						if (clickCount < 1) {
								iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount * increase, "time", .5));
						} else {
				iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount * -increase, "time", 0.5f));
						}
		}
		}
		
	}
}
