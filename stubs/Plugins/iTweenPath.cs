// Stands in for iTweenPath, iTween's path add-on (third-party asset). A small re-implementation
// written from the game's caller (Moveinpath): each enabled iTweenPath registers its named node
// list, and GetPath hands the nodes to iTween.MoveTo's "path".
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();
	static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>(StringComparer.OrdinalIgnoreCase);

	void OnEnable()
	{
		paths["" + pathName] = this;
	}

	void OnDisable()
	{
		iTweenPath p;
		if (paths.TryGetValue("" + pathName, out p) && p == this)
			paths.Remove("" + pathName);
	}

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath p;
		if (requestedName != null && paths.TryGetValue(requestedName, out p) && p)
			return p.nodes.ToArray();
		Debug.Log("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?");
		return null;
	}
}
