// Stand-in for the NGUITools members the game calls: Destroy removes an object, taking it out of its parent at once
// so the parent no longer counts it.
using UnityEngine;

public static class NGUITools
{
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}
}
