// Stand-in for the iTween tween library: each tween goes straight to its end value
// (the position, only on the axes given; the rotation; the alpha of the object's renderer material).
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeInOutQuint }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		target.transform.position = position;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		if (args.Contains("x")) p.x = System.Convert.ToSingle(args["x"]);
		if (args.Contains("y")) p.y = System.Convert.ToSingle(args["y"]);
		if (args.Contains("z")) p.z = System.Convert.ToSingle(args["z"]);
		target.transform.position = p;
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		target.transform.eulerAngles = rotation;
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		target.GetComponent<Renderer>().material.color.a = alpha;
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		FadeTo(target, System.Convert.ToSingle(args.Contains("alpha") ? args["alpha"] : args["amount"]), 0f);
	}
}
