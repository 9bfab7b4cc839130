// A small working replacement for the iTween tween plugin, which is not here: called members
// only. A move completes at once; "time" and "easetype" are not needed for that.
using System;
using System.Collections;
using UnityEngine;

public class iTween {

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		if (Equals (args ["islocal"], true))
			target.transform.localPosition = (Vector3)args ["position"];
		else
			target.transform.position = (Vector3)args ["position"];
	}
}
