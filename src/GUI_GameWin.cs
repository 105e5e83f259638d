/*
 * Shows a single play button scaled to the screen. A click on that button, while the more-games
 * view is not showing, sets "MenuScene" as the target and loads the Loading scene.
 */
using UnityEngine;

public class GUI_GameWin : MonoBehaviour
{
    public GUITexture Btn_Play;

    // Variable Declerations
    float GUIPageWidth = 1280f;
    float GUIPageHeight = 800f;
    
    // Use this for initialization
    void Start()
    {
        GuiTextureSizer(Btn_Play, 104f, 102f);
    }

    // GuiTextureSizer()
    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        // Scales the size from a 1280x800 design layout: a width of 104 on a 1920-pixel-wide
        // screen gives 1920 * 104 / 1280 = 156 pixels.
        GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureWidth / GUIPageWidth), Screen.height * (GUITextureHeight / GUIPageHeight));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
        {
            MovementControl(Input.mousePosition);       
        }
    }

    void MovementControl(Vector2 position)
    {
        if (Btn_Play.GetScreenRect().Contains(position))
        {
            Loading.levelName = "MenuScene";
            Application.LoadLevel("Loading");
        }
    }
}
