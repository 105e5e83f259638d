using UnityEngine;

/// <summary>
/// The level camera: follows the truck from behind (view 1) or from above (view 3), and counts the
/// level's time down from selectlevel.kkmaxtime once the truck is started. At 0 the level fails.
/// </summary>
public class newsmoothfollow : MonoBehaviour
{
	public static float kktotalTime;
	public static int roundedRestSeconds;
	public Vector3 behind = new Vector3(0, 4, -10);
	public Vector3 above = new Vector3(0, 25, 0);
	Transform target;
	bool timeUp;
	GUIStyle timeStyle = new GUIStyle();

	void Start ()
	{
		kktotalTime = selectlevel.kkmaxtime;
		roundedRestSeconds = Mathf.CeilToInt(kktotalTime);
		target = GameObject.Find(selectedBikeData.selectedbike).transform;
	}

	void Update ()
	{
		// JControlledCar sets disableLoadDrag when its start button frees the truck.
		if (JControlledCar.disableLoadDrag && !timeUp)
		{
			kktotalTime -= Time.deltaTime;
			roundedRestSeconds = Mathf.CeilToInt(kktotalTime);
			if (kktotalTime <= 0)
			{
				timeUp = true;
				Application.LoadLevel("levelfail");
			}
		}
		transform.position = target.position + target.rotation * (JControlledCar.camview == 3 ? above : behind);
	}

	void OnGUI ()
	{
		timeStyle.fontSize = Screen.width / 30;
		GUI.Label(new Rect(Screen.width / 2 - 60, 10, 120, 50), "Time : " + roundedRestSeconds, timeStyle);
	}
}
