/*
 * Keeps references to a store screen's GUITexture elements: background, navigation buttons,
 * purchase items and three lock overlays. Each element has a fixed placement, and there are two
 * click flags.
 */
using UnityEngine;

public class Store : MonoBehaviour
{

    private GUITexture background;
    private GUITexture home;
    private GUITexture moregames;
    private GUITexture storetitle;
    private GUITexture next;
    private GUITexture noads;
    private GUITexture trucks;
    private GUITexture levels;
    private GUITexture lockTex1;
    private GUITexture lockTex2;
    private GUITexture lockTex3;
    int nextlevel;
    /// <summary>
    /// Legacy GUITexture placements are in viewport space: x and y run from 0 at the bottom-left to
    /// 1 at the top-right, and z sets draw order, with higher values in front.
    /// </summary>
    private Vector3 _titlePos = new Vector3(0.375f, 0.78f, 1.0f);
    private Vector3 _homepos = new Vector3(0.025f, 0.12f, 1.0f);
    private Vector3 _MGpos = new Vector3(0.72f, 0.14f, 1.0f);
    private Vector3 _nextpos = new Vector3(0.44f, 0.075f, 1.0f);
    private Vector3 _noadspos = new Vector3(0.3f, 0.45f, 1.2f);
    private Vector3 _truckspos = new Vector3(0.025f, 0.22f, 1.0f);
    private Vector3 _levelspos = new Vector3(0.56f, 0.22f, 1.0f);
    /// <summary>
    /// The lock placements use z 1.3, the highest depth among these placements, above the 1.2 of
    /// _noadspos and the 1.0 of the rest.
    /// </summary>
    private Vector3 _lock1pos = new Vector3(0.4f, 0.4f, 1.3f);
    private Vector3 _lock2pos = new Vector3(0.27f, 0.18f, 1.3f);
    private Vector3 _lock3pos = new Vector3(0.505f, 0.18f, 1.3f);
    private bool onTimeclick;
    private bool mgamesclicked;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnDisable()
    {


    }
    void MovementControl(Vector2 position)
    {


    }
    void checkLocks()
    {

    }
}
