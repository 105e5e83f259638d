// Stand-in for Unity's GUI and input (UnityEngine.GUITexture, GUI, GUIStyle, Texture, Input, Touch):
// only what the game calls. What OnGUI draws is recorded for the host to show; the host sets the
// finger, mouse and keys, as a phone's screen and keys would.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public enum FontStyle { Normal, Bold }

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset();
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
	}

	public class GUIElement : Behaviour
	{
		/// <summary>The element's place on screen (origin bottom left): its transform's viewport position and scale, plus the pixel inset.</summary>
		public Rect GetScreenRect()
		{
			Rect inset = this is GUITexture t ? t.pixelInset : default;
			Vector3 p = transform.position, s = transform.lossyScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + inset.x, p.y * h - s.y * h / 2 + inset.y, s.x * w + inset.width, s.y * h + inset.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		/// <summary>What OnGUI drew this frame: kind, text or texture, and the screen rect (origin bottom left).</summary>
		internal static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string, string, Rect)>();

		static Rect OnScreen(Rect r) => new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height);

		/// <summary>True on the frame a click is released inside the button.</summary>
		static bool Pressed(Rect r, string text)
		{
			drawn.Add(("button", text, OnScreen(r)));
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && r.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static bool Button(Rect position, string text, GUIStyle style = null) => Pressed(position, text);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Pressed(position, image ? image.name : "");
		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(("label", text, OnScreen(position)));
		public static void DrawTexture(Rect position, Texture image) =>
			drawn.Add(("texture", (image ? image.name : "") + " turned " + matrix.rotation.ToString("0.#"), OnScreen(position)));
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix.rotation += angle;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public enum KeyCode { UpArrow, DownArrow, Escape }

	/// <summary>One finger (seen as both a touch and the left mouse button) and the keys, set by the host.</summary>
	public static class Input
	{
		public static bool multiTouchEnabled;
		static bool held, down, up;
		static Vector3 pointer;
		static List<Touch> fingers = new List<Touch>();
		static readonly HashSet<string> keys = new HashSet<string>(), pressed = new HashSet<string>();

		public static Vector3 mousePosition => pointer;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static Touch[] touches => fingers.ToArray();
		public static int touchCount => fingers.Count;
		public static Touch GetTouch(int index) => fingers[index];
		public static bool GetKey(KeyCode key) => keys.Contains(Name(key));
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(Name(key));
		public static bool GetKeyDown(string name) => pressed.Contains(name);
		static string Name(KeyCode key) => key == KeyCode.UpArrow ? "up" : key == KeyCode.DownArrow ? "down" : "escape";

		static void Finger(TouchPhase phase) => fingers = new List<Touch> { new Touch { position = pointer, phase = phase } };
		internal static void Press(Vector2 p) { pointer = p; held = down = true; Finger(TouchPhase.Began); }
		internal static void Move(Vector2 p) { pointer = p; if (held) Finger(TouchPhase.Moved); }
		internal static void Release() { held = false; up = true; Finger(TouchPhase.Ended); }
		internal static void KeyDown(string name) { keys.Add(name); pressed.Add(name); }
		internal static void KeyUp(string name) => keys.Remove(name);

		internal static void EndFrame()
		{
			down = up = false;
			pressed.Clear();
			fingers = fingers.Where(t => t.phase != TouchPhase.Ended).Select(t => { t.phase = TouchPhase.Stationary; return t; }).ToList();
		}

		internal static void Clear()
		{
			held = false;
			fingers.Clear();
			keys.Clear();
			EndFrame();
		}
	}
}
