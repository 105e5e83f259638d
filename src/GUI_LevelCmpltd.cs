/*
 * Sizes the level-completed screen's title, panel, buttons, score label and background to the
 * current resolution when it starts. It exposes the running instance through the static myScript.
 * GuiTextureSizer scales every element from its size in a 1280x800 design layout, and this class
 * handles no input.
 */
using UnityEngine;

public class GUI_LevelCmpltd : MonoBehaviour {

    public static GUI_LevelCmpltd myScript;
    public GUITexture Ttle_LvlCmplt;
    public GUITexture Panle_LvlCmplt;
    public GUITexture Btn_Home;
    public GUITexture Btn_Next;
    public GUITexture Btn_Replay;
    public GUITexture Btn_Lb;
    public GUITexture Btn_Achv;
    public GUITexture Btn_Mg;
    public GUITexture Btn_Fb;
    public GUITexture Lable_Score;
    public GUITexture Bg;


    // Variable Declerations
    float GUIPageWidth = 1280f;
    float GUIPageHeight = 800f;

    // Use this for initialization
    void Start () 
    {
        // myScript is assigned only in Start, so it stays null until this component has started.
        myScript = this;
        GuiTextureSizer(Ttle_LvlCmplt, 508f, 116f);
        GuiTextureSizer(Panle_LvlCmplt, 911f, 466f);
        GuiTextureSizer(Btn_Home, 104f, 102f);
        GuiTextureSizer(Btn_Next, 104f, 102f);
        GuiTextureSizer(Btn_Replay, 104f, 102f);
        GuiTextureSizer(Btn_Lb, 104f, 102f);
        GuiTextureSizer(Btn_Achv, 104f, 102f);
        GuiTextureSizer(Btn_Mg, 104f, 102f);
        GuiTextureSizer(Btn_Fb, 176f, 100f);
        GuiTextureSizer(Lable_Score, 336f, 233f);
        // Bg is given the full design size, so it spans the whole screen.
        GuiTextureSizer(Bg, 1280f, 800f);
	}

    // GuiTextureSizer()
    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureWidth / GUIPageWidth), Screen.height * (GUITextureHeight / GUIPageHeight));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
