using UnityEngine;

/// <summary>
/// The Loading scene: loads the scene named by levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName = "MenuScene";

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
