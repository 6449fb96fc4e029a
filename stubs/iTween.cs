// Stand-in for the iTween tween library: nothing moves. MoveBy and RotateBy print the object's
// name and the tween's arguments, sorted by name: "iTween.MoveBy(<object name>, <key>=<value>, ...)".
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Print("MoveBy", target, args);
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
		Print("RotateBy", target, args);
	}

	static void Print(string tween, GameObject target, Hashtable args)
	{
		var pairs = args.Keys.Cast<object>()
			.Select(key => key + "=" + Convert.ToString(args[key], CultureInfo.InvariantCulture))
			.OrderBy(pair => pair, StringComparer.Ordinal);
		Console.WriteLine("iTween." + tween + "(" + target.name + ", " + string.Join(", ", pairs) + ")");
	}
}
