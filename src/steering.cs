/*
 * Draws a texture as an on-screen steering wheel with immediate-mode GUI, turns it by mouse drag
 * and keeps its rotation in degrees in the static angle field. UpdateSettings derives the hit
 * rectangle and its centre pivot from the object's local position. OnGUI handles press, drag and
 * release, then draws the rotated texture.
 */
using UnityEngine;

public class steering : MonoBehaviour
{
    public Texture2D texture;
    public Vector2 size = new Vector2(128.0f, 128.0f);
    private Vector2 pos = new Vector2(0.0f, 0.0f);
    private Rect rect;
    private Vector2 pivot;
    private bool rotating;
    private float initialMouseAngle;
    private bool nowLerp;
    /// <summary>
    /// Static, so every instance shares this one value.
    /// </summary>
    public static float angle = 0;
    void Start()
    {
        UpdateSettings();
    }
    void UpdateSettings()
    {
        pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
        rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
        pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
    }

    void OnGUI()
    {
        if (Application.isEditor) UpdateSettings();

        var mousePos = (Vector2)Input.mousePosition;
        // Input.mousePosition has its origin at the bottom-left while GUI space starts at the
        // top-left, so y is flipped before the rect test.
        mousePos.y = Screen.height - mousePos.y;
        if (Input.GetMouseButtonDown(0) && rect.Contains(mousePos))
        {
            var v = mousePos - pivot;
            // Storing the pointer's angle minus the current wheel angle lets a drag continue from
            // where the wheel stands instead of snapping to the pointer.
            initialMouseAngle = Mathf.Atan2(v.y, v.x) - angle * Mathf.Deg2Rad;
            rotating = true;

        }
        else
            if (Input.GetMouseButton(0) && rotating)
            {
                var v = mousePos - pivot;
                angle = (Mathf.Atan2(v.y, v.x) - initialMouseAngle) * Mathf.Rad2Deg;
                print("value of angle" + angle);


            }
            else
                if (Input.GetMouseButtonUp(0))
                {
                    float f = 0.1f;

                    // On release the wheel returns to 0.1 degrees rather than staying where it was
                    // let go.
                    angle = f;
                    rotating = false;

                }


        var matrix = GUI.matrix;
        GUIUtility.RotateAroundPivot(angle, pivot);
        GUI.DrawTexture(rect, texture);
        // Restoring the saved matrix keeps the rotation from applying to GUI drawn afterwards.
        GUI.matrix = matrix;


    }

    void Update()
    {

    }
}
