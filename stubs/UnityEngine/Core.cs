// Stand-in for the Unity engine (UnityEngine): its objects, components and player loop, which
// Unity itself provides and which cannot be had here. Only what the game calls, done plainly as
// Unity's documentation describes; the host (example/) builds the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Host")]
[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; } = "";
		internal bool destroyed;

		static bool IsNull(Object o) => o is null || o.destroyed;
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object o, float t = 0)
		{
			// Unity delays destruction until after the current frame's updates and then calls
			// OnDestroy. Here a zero delay removes the object at once, and OnDestroy is never
			// called; the object's scripts get only OnDisable.
			if (t > 0) Engine.After(t, () => Engine.Destroy(o));
			else Engine.Destroy(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			Transform t = o is GameObject g ? g.transform : ((Component)o).transform;
			while (t.parent) t = t.parent;
			t.gameObject.keep = true;
		}

		public static Object Instantiate(Object original)
		{
			// Unity copies the whole object with its components and children and wakes the copy's
			// scripts. This is a shallow copy: a copied GameObject shares the original's component
			// list and transform and is not added to the scene's objects.
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			Debug.Log("[Instantiate] " + copy.name);
			return copy;
		}

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (!transform.parent || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			if (!value) Engine.Each(this, Engine.Disable);
			active = value;
			if (value) Engine.Each(this, Engine.Wake);
		}

		/// <summary>
		/// Only an exact name is matched, while Unity also reads a name with a slash as a path down
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public Component AddComponent(string type) => AddComponent(Engine.TypeNamed(type));
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T);

		public void SendMessage(string method, object value = null)
		{
			// A method that no script has is skipped silently, unlike Unity, whose default
			// SendMessage logs an error when there is no receiver.
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList()) Engine.Call(mb, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public GUITexture guiTexture => gameObject.guiTexture;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public T[] GetComponentsInChildren<T>() where T : Component =>
			new[] { gameObject.GetComponent<T>() }.Where(c => c != null)
				.Concat(transform.children.SelectMany(t => t.GetComponentsInChildren<T>())).ToArray();
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				// Only disabling calls anything here; setting enabled to true never calls
				// OnEnable, as Unity does.
				if (!value && gameObject.activeInHierarchy && this is MonoBehaviour mb && mb.awoken) Engine.Call(mb, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string method, float time) => Engine.After(time, () => Engine.Call(this, method), this);

		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
		public void StartCoroutine(string method) => StartCoroutine((IEnumerator)Engine.Call(this, method));
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set => SetParent(value, true);
		}

		public void SetParent(Transform value, bool worldPositionStays)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			if (!worldPositionStays) return;
			position = p;
			rotation = r;
		}

		public Vector3 lossyScale => parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition);
			set
			{
				if (parentTransform is null) { localPosition = value; return; }
				Vector3 l = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), s = parentTransform.lossyScale;
				localPosition = new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 up => rotation * Vector3.up;
		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	/// <summary>The player loop that Unity runs; the host calls Frame once per frame.</summary>
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		public static string[] SceneNames = new string[0];
		public static Action<string> BuildScene;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static float realTime;
		static bool building;
		static string pending;
		static int frame;

		class Timer { public float at; public bool real; public int frame; public MonoBehaviour owner; public bool coroutine; public Action run; }
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Forgets every object, timer, saved pref, input and plug-in listener, as a fresh start of the game.</summary>
		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			GUI.drawn.Clear();
			PlayGameServices.signedIn = false;
			GoogleIAB.owned.Clear();
			foreach (Type t in new[] { typeof(AdMobAndroidManager), typeof(ChartboostAndroidManager), typeof(GPGManager), typeof(GoogleIABManager) })
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
					f.SetValue(null, null);
			Time.time = Time.deltaTime = realTime = 0;
			Time.timeScale = AudioListener.volume = 1;
			Application.loadedLevelName = "";
			pending = null;
		}

		/// <summary>Builds objects as a scene file would: no Awake until the build is done.</summary>
		public static void Build(Action build)
		{
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject o in objects.ToList()) Each(o, Wake);
		}

		internal static void RequestLoad(string name)
		{
			string scene = SceneNames.FirstOrDefault(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
			if (scene == null) Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the build");
			else pending = scene;
		}

		public static void Frame(float dt = 1f / 30)
		{
			if (pending != null) Load();
			frame++;
			realTime += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
			foreach (WheelCollider wheel in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<WheelCollider>()).ToList())
				wheel.Step(Time.deltaTime);
			foreach (MonoBehaviour mb in Live())
				if (mb.started && Live(mb)) Call(mb, "Update");
			foreach (Timer t in timers.ToList())
			{
				if ((t.real ? realTime : Time.time) < t.at || frame < t.frame) continue;
				timers.Remove(t);
				if (t.owner is null || t.owner && (!t.coroutine || t.owner.gameObject.activeInHierarchy)) t.run();
			}
			GUI.drawn.Clear();
			GUI.matrix = default;
			foreach (MonoBehaviour mb in Live())
				if (mb.started && Live(mb)) Call(mb, "OnGUI");
			Input.EndFrame();
		}

		static void Load()
		{
			string scene = pending;
			pending = null;
			foreach (GameObject o in objects.ToList())
			{
				Transform root = o.transform;
				while (root.parent) root = root.parent;
				if (!root.gameObject.keep) Destroy(o);
			}
			Application.loadedLevelName = scene;
			Debug.Log("[scene] " + scene + " loaded");
			Build(() => BuildScene(scene));
			foreach (MonoBehaviour mb in Live()) Call(mb, "OnLevelWasLoaded", Array.IndexOf(SceneNames, scene));
		}

		static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

		/// <summary>Runs an action for each script of an active object and of its active children.</summary>
		internal static void Each(GameObject o, Action<MonoBehaviour> action)
		{
			if (!o.activeInHierarchy) return;
			foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToList()) action(mb);
			foreach (Transform child in o.transform) Each(child.gameObject, action);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (building || mb.awoken || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void Disable(MonoBehaviour mb)
		{
			if (mb.enabled && mb.awoken) Call(mb, "OnDisable");
		}

		internal static void Destroy(Object o)
		{
			if (!o) return;
			if (o is GameObject go)
			{
				Each(go, Disable);
				go.transform.parent?.children.Remove(go.transform);
				Kill(go);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Disable(mb);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else o.destroyed = true;
		}

		static void Kill(GameObject go)
		{
			foreach (Transform child in go.transform) Kill(child.gameObject);
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			objects.Remove(go);
		}

		/// <summary>Calls a script's method by name, as Unity does, private ones included; an exception is logged, as Unity logs it.</summary>
		internal static object Call(object target, string method, params object[] args)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
				methods[(type, method)] = m;
			}
			if (m == null) return null;
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + method + "\n" + e.InnerException.StackTrace);
				return null;
			}
		}

		/// <summary>Runs an action after some game time (or real time, for what the phone does outside the game).</summary>
		internal static void After(float seconds, Action run, MonoBehaviour owner = null, bool real = false) =>
			timers.Add(new Timer { at = (real ? realTime : Time.time) + seconds, real = real, frame = frame + 1, owner = owner, run = run });

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null || !routine.MoveNext()) return;
			// Any yielded value other than WaitForSeconds, such as a WWW, just waits for the next
			// frame, unlike Unity, which waits for the download to finish.
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			timers.Add(new Timer { at = Time.time + wait, frame = frame + 1, owner = owner, coroutine = true, run = () => Step(owner, routine) });
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		internal static Type TypeNamed(string name)
		{
			if (!types.TryGetValue(name, out Type type))
				types[name] = type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
			return type;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool isEditor => false;
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		/// <summary>
		/// Nothing is opened, while Unity opens the address in the device's browser.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("[OpenURL] " + url);
		/// <summary>
		/// The game keeps running after this log line, unlike Unity, where Quit ends the player.
		/// </summary>
		public static void Quit() => Debug.Log("[Quit] the game quits");
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Out.WriteLine(message);
		public static void LogError(object message) => Engine.Out.WriteLine("[error] " + message);
	}

	/// <summary>Saved data: one int or string per key; asking for the other type gives the default.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory until Engine.Reset clears them, while Unity writes
		/// PlayerPrefs to the device's storage so they outlast the program.
		/// </summary>
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		static T Get<T>(string key, T d) => values.TryGetValue(key, out object v) && v is T t ? t : d;
		public static int GetInt(string key, int d = 0) => Get(key, d);
		public static string GetString(string key, string d = "") => Get(key, d);
		public static void SetInt(string key, int v) => values[key] = v;
		public static void SetString(string key, string v) => values[key] = v;
		public static bool HasKey(string key) => values.ContainsKey(key);
	}

	public static class Resources
	{
		/// <summary>The project's art is not here: every asset is a blank placeholder of that name.</summary>
		public static Object Load(string path) => new Texture2D { name = path };
	}

	public class WWW
	{
		public string error;
		public Texture2D texture;

		/// <summary>Reads a local file (a path or a file:// address) at once; anything else is an error.</summary>
		public WWW(string url)
		{
			string path = url.StartsWith("file://") ? url.Substring(7) : url;
			if (url.Contains("://") && !url.StartsWith("file://") || !File.Exists(path)) error = "couldn't load " + url;
			else texture = new Texture2D { name = Path.GetFileName(path) };
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; Debug.Log("[audio] " + name + " plays"); }
		public void Stop() { isPlaying = false; Debug.Log("[audio] " + name + " stops"); }
	}

	public class Rigidbody : Component
	{
		public float drag;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>Where the scene shows this collider on screen, and how far from the camera: what a ray from a tap hits.</summary>
		public Rect screenRect;
		public float distance = 10;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm, radius = 0.5f, suspensionDistance = 0.3f;
		public Vector3 center;

		/// <summary>A physics step's plain rule, as there is no physics world: rpm moves toward a quarter of the motor
		/// torque, faster for more torque; brake torque pulls it toward 0; with neither it slows gently.</summary>
		internal void Step(float dt)
		{
			float target = brakeTorque > 0 ? 0 : motorTorque / 4, change = (Math.Abs(motorTorque) + brakeTorque + 50) * dt;
			rpm = Math.Abs(target - rpm) <= change ? target : rpm + Math.Sign(target - rpm) * change;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Unity finds the main camera by its MainCamera tag; here it is the first enabled camera
		/// on any active object, in the order the objects were created.
		/// </summary>
		public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
		public Ray ScreenPointToRay(Vector3 p) => new Ray { screenPoint = p, fromScreen = true };
	}

	public struct Ray
	{
		internal Vector2 screenPoint;
		internal bool fromScreen;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Transform transform => collider is null ? null : collider.transform;
	}

	public static class Physics
	{
		/// <summary>A ray from a screen point hits the nearest active collider shown there; there is no physics world, so a ray in world space hits nothing.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default;
			if (!ray.fromScreen) return false;
			hit.collider = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>())
				.Where(c => c && c.screenRect.Contains(ray.screenPoint) && c.distance <= maxDistance)
				.OrderBy(c => c.distance).FirstOrDefault();
			return hit.collider;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			return false;
		}
	}

	/// <summary>Calls into Android Java code; there is no phone, so each call is printed.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string method, params object[] args) => Debug.Log("[android] " + className + "." + method + "(" + string.Join(", ", args) + ")");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public void CallStatic(string method, params object[] args) => Call(method, args);
	}
}
