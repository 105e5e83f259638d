// Stand-in for the iTween tweening library, which is not in the project and no registry serves.
// Written from the game's calls only: MoveTo, ScaleTo and FadeTo take an object from where it is
// to the target over "time" after "delay", on the axes given, then send "onComplete" by name.
// Easing is plain (linear). A newer tween of the same kind on an object replaces the older one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutSine, easeInOutElastic, easeOutElastic, easeInCubic, easeOutQuint }

	string kind;
	Hashtable args;
	float waited, elapsed;
	bool running;
	Vector3 from;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i < pairs.Length; i += 2) h[((string)pairs[i]).ToLower()] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, "fade", args);

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween older in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Destroy(older);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	bool local => args["islocal"] is true;

	Vector3 Current()
	{
		if (kind == "fade") return new Vector3(guiTexture.color.a, 0, 0);
		if (kind == "scale") return transform.localScale;
		return local ? transform.localPosition : transform.position;
	}

	void Update()
	{
		if (!running)
		{
			waited += Time.deltaTime;
			if (waited < Get("delay", 0)) return;
			running = true;
			from = Current();
		}
		elapsed += Time.deltaTime;
		float time = Get("time", 1);
		float p = time <= 0 ? 1 : Mathf.Clamp(elapsed / time, 0, 1);
		if (kind == "fade")
		{
			Color c = guiTexture.color;
			c.a = from.x + (Get("alpha", from.x) - from.x) * p;
			guiTexture.color = c;
		}
		else
		{
			Vector3 v = Vector3.Lerp(from, new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z)), p);
			if (kind == "scale") transform.localScale = v;
			else if (local) transform.localPosition = v;
			else transform.position = v;
		}
		if (p < 1) return;
		Destroy(this);
		if (args["oncomplete"] is string method) ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage(method);
	}
}
