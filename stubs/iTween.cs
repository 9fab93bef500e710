// A plain stand-in for the iTween animation plug-in. It applies each end value at once: "time" and
// "easeType" are taken, not animated, as no renderer here shows the motion.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeInQuart, easeInOutElastic }

	/// <summary>Name/value pairs.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		t.localScale = new Vector3((float)args["x"], (float)args["y"], t.localScale.z);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		GUITexture texture = target.GetComponent<GUITexture>();
		texture.color.a = (float)args["alpha"];
	}
}
