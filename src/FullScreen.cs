using UnityEngine;

public class FullScreen : MonoBehaviour 
{
    public GUITexture Image;

	// Use this for initialization
	void Start () 
    {
        // Pixel inset is set once at start, so it matches the resolution at launch only.
        Image.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
    }
	
	// Update is called once per frame
	void Update () 
    {
        
	}
}
