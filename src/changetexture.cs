using UnityEngine;

/// <summary>
/// The gear lever in a level: a swipe down over it puts the truck in reverse (swipegear), a swipe up
/// back in drive, and the lever shows the texture of its state.
/// </summary>
public class changetexture : MonoBehaviour
{
	public static bool swipegear;
	public static bool park;
	public Texture driveTex;
	public Texture reverseTex;
	Vector2 swipeStart;
	bool swiping;

	void Start ()
	{
		swipegear = false;
		park = false;
		guiTexture.texture = driveTex;
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown(0) && guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			swiping = true;
			swipeStart = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0) && swiping)
		{
			swiping = false;
			float moved = Input.mousePosition.y - swipeStart.y;
			if (moved < 0)
				swipegear = true;
			if (moved > 0)
				swipegear = false;
			guiTexture.texture = swipegear ? reverseTex : driveTex;
		}
	}
}
