using UnityEngine;

/// <summary>
/// The level being played and its goods and time limit, with the per-level tables read at index
/// level - 1: goods loaded at the start, goods needed at the destination, seconds allowed.
/// </summary>
public class selectlevel
{
	public static int[] maxgoods = new int[] { 3, 3, 4, 4, 5, 5, 6, 6, 7, 7 };
	public static int[] mingoods = new int[] { 1, 2, 2, 3, 3, 4, 4, 5, 5, 6 };
	public static float[] kkmaxtimearr = new float[] { 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };

	public static int kkcurrentlevel = 1;
	public static string kklevelname = "LEVEL1";
	public static int goodscount = maxgoods[0];
	public static float kkmaxtime = kkmaxtimearr[0];
}
