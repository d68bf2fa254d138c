// Stand-in for the iTween tweening library: each tween is a behaviour on the object that moves its
// position, scale or rotation to the target over its time, frame by frame (linear easing). A new
// tween of the same kind on an object replaces the old one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring }
	public enum LoopType { none, pingPong }

	string type;
	Vector3 from, to;
	float time, elapsed;
	bool ping_pong, punch;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { launch (target, "move", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { launch (target, "scale", args); }

	public static void RotateTo (GameObject target, Hashtable args) { launch (target, "rotate", args); }

	/// <summary>Shakes the scale out by amount and back to where it was, over time.</summary>
	public static void PunchScale (GameObject target, Vector3 amount, float time)
	{
		iTween tween = add (target, "scale", time);
		tween.to = tween.from + amount;
		tween.punch = true;
	}

	public static void Stop (GameObject target, string type)
	{
		foreach (iTween tween in target.GetComponents<iTween> ().Where (t => t.type == type))
			tween.stop ();
	}

	static void launch (GameObject target, string type, Hashtable args)
	{
		iTween tween = add (target, type, value (args, "time", 1f));
		tween.to = new Vector3 (value (args, "x", tween.from.x), value (args, "y", tween.from.y), value (args, "z", tween.from.z));
		tween.ping_pong = args.ContainsKey ("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
	}

	static float value (Hashtable args, string key, float current) { return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : current; }

	static iTween add (GameObject target, string type, float time)
	{
		Stop (target, type);
		iTween tween = target.AddComponent<iTween> ();
		tween.type = type;
		tween.time = time;
		tween.from = tween.current ();
		return tween;
	}

	Vector3 current ()
	{
		return type == "move" ? transform.position : type == "scale" ? transform.localScale : transform.eulerAngles;
	}

	void apply (Vector3 value)
	{
		if (type == "move")
			transform.position = value;
		else if (type == "scale")
			transform.localScale = value;
		else
			transform.eulerAngles = value;
	}

	/// <summary>A stopped pulse goes back to where it began; any other tween stays where it is.</summary>
	void stop ()
	{
		if (ping_pong)
			apply (from);
		Destroy (this);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = time > 0f ? elapsed / time : 1f;
		if (ping_pong)
			t = 1f - Math.Abs (t % 2f - 1f);
		else
			t = Math.Min (t, 1f);
		apply (punch ? from + (to - from) * (float)Math.Sin (Math.PI * t) : from + (to - from) * t);
		if (!ping_pong && elapsed >= time)
			Destroy (this);
	}
}
