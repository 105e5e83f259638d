using UnityEngine;

/// <summary>
/// Scales a texture's own size with the screen width against the page's reference width:
/// Screen.width / ydashval by Screen.width / zval keeps the texture's shape.
/// </summary>
public class guiControl
{
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		ydashval = pageres / buttonwidth;
		zval = pageres / buttonheight;
	}
}
