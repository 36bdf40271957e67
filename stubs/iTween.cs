// Stand-in for iTween, the tweening library: not its code, only Hash, MoveTo, ScaleTo and RotateTo as the scripts call
// them. A tween is a component on the object that the player loop updates: after "delay" it takes the object from
// where it is to "position", "scale" or "rotation" (Euler angles) over "time" seconds, linearly whatever "easetype"
// says, in local space when "islocal" is true, then sends "oncomplete" to "oncompleteTarget" (else the object).
// Keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string property;
	Hashtable args;
	float begin, time;
	bool running;
	Vector3 fromVector;
	Quaternion fromRotation;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "position", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotation", args);

	static void Launch(GameObject target, string property, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.args = args;
		tween.begin = Time.time + Number(args["delay"]);
		tween.time = Number(args["time"]);
	}

	static float Number(object value) => value == null ? 0f : Convert.ToSingle(value);

	void Update()
	{
		if (Time.time < begin - 0.0001f)
			return;
		var local = args["islocal"] is true;
		var to = (Vector3)args[property];
		var t = time > 0 ? Math.Min(1f, (Time.time - begin) / time) : 1f;
		if (property == "position")
		{
			if (!running)
				fromVector = local ? transform.localPosition : transform.position;
			if (local)
				transform.localPosition = fromVector + (to - fromVector) * t;
			else
				transform.position = fromVector + (to - fromVector) * t;
		}
		else if (property == "scale")
		{
			if (!running)
				fromVector = transform.localScale;
			transform.localScale = fromVector + (to - fromVector) * t;
		}
		else
		{
			if (!running)
				fromRotation = local ? transform.localRotation : transform.rotation;
			var turned = Quaternion.Lerp(fromRotation, Quaternion.Euler(to.x, to.y, to.z), t);
			if (local)
				transform.localRotation = turned;
			else
				transform.rotation = turned;
		}
		running = true;
		if (t < 1)
			return;
		gameObject.components.Remove(this);
		if (args["oncomplete"] is string message)
			((args["oncompleteTarget"] as GameObject) ?? gameObject).SendMessage(message);
	}
}
