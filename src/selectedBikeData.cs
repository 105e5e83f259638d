using UnityEngine;

/// <summary>
/// The truck chosen in the menu or unlocked by a level. In a level, the child truck of that name is
/// the one shown and driven; the others stay hidden.
/// </summary>
public class selectedBikeData : MonoBehaviour
{
	public static string selectedbike = "truck1";

	void Awake ()
	{
		foreach (Transform truck in transform)
			truck.gameObject.SetActive(truck.name == selectedbike);
	}
}
