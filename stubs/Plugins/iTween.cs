// Replacement for the iTween tween plug-in (own code, not iTween's): MoveTo and ScaleTo on x and y,
// with time, delay, easeType, loopType, oncomplete and oncompletetarget. Each tween is a component
// of its object and runs in its frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInBack, easeOutBack }

	public enum LoopType { none }

	Hashtable args;
	bool scale, begun;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
	}

	float Get(string key, float otherwise) { return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise; }

	// From the value the object has when the tween begins, after its delay, to the target.
	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0f), time = Get("time", 1f);
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = scale ? transform.localScale : transform.position;
		}
		float t = Mathf.Clamp01(time > 0f ? (elapsed - delay) / time : 1f);
		Vector3 to = new Vector3(Get("x", from.x), Get("y", from.y), from.z);
		Vector3 value = from + (to - from) * Ease(t);
		if (scale) transform.localScale = value;
		else transform.position = value;
		if (t < 1f) return;
		if (args.Contains("oncomplete"))
		{
			GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"]);
		}
		Destroy(this);
	}

	float Ease(float t)
	{
		const float s = 1.70158f;
		if (!args.Contains("easeType")) return t;
		if ((EaseType)args["easeType"] == EaseType.easeInBack) return t * t * ((s + 1f) * t - s);
		t -= 1f;
		return t * t * ((s + 1f) * t + s) + 1f;
	}
}
