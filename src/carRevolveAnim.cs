using UnityEngine;

/// <summary>
/// Rotation per frame, so speed follows frame rate; y = 1 at 60 fps is 60 degrees per second.
/// </summary>
public class carRevolveAnim : MonoBehaviour
{


	public float z;
	public float y;

	// Update is called once per frame
	void Update ()
	{

		transform.Rotate (new Vector3 (0f, y, z));

	
	}
}
