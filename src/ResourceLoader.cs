using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Instantiates prefabs by path and keeps removed ones for reuse, so objects made often (bullets,
/// effects, items, texts) are not made anew each time.
/// </summary>
public static class ResourceLoader
{
	public enum LOAD_OPTION
	{
		NONE,
		RANDOM_ROTATE,
	}

	static Dictionary<string, List<GameObject>> CachedObjects = new Dictionary<string, List<GameObject>>();
	static Dictionary<GameObject, string> ObjectPaths = new Dictionary<GameObject, string>();
	static Dictionary<GameObject, int> CachedFrames = new Dictionary<GameObject, int>();

	/// <summary>Prefabs are loaded on first use, so there is nothing to wait for.</summary>
	public static bool IsInitialized { get { return true; } }

	public static GameObject QuickInstantiate(string path)
	{
		List<GameObject> cached;
		if (CachedObjects.TryGetValue(path, out cached))
		{
			// Objects of an unloaded scene are gone; they are skipped.
			cached.RemoveAll(e => e == null);
			// One put away this frame still holds the components destroyed with it until the frame
			// ends (a unit removed by a mix), so it is reused from the next frame on.
			GameObject reused = cached.FindLast(e => CachedFrames[e] < Time.frameCount);
			if (reused != null)
			{
				cached.Remove(reused);
				reused.SetActive(true);
				return reused;
			}
		}

		GameObject go = Object.Instantiate(Resources.Load(path)) as GameObject;
		ObjectPaths[go] = path;
		return go;
	}

	public static GameObject QuickInstantiate(string path, Vector3 position, LOAD_OPTION option)
	{
		Quaternion rotation = option == LOAD_OPTION.RANDOM_ROTATE ? Quaternion.Euler(Vector3.forward * Random.Range(0f, 360f)) : Quaternion.identity;
		return QuickInstantiate(path, position, rotation);
	}

	public static GameObject QuickInstantiate(string path, Vector3 position, Quaternion rotation)
	{
		GameObject go = QuickInstantiate(path);
		go.transform.position = position;
		go.transform.rotation = rotation;
		return go;
	}

	public static GameObject QuickInstantiate(string path, Vector3 position, Quaternion rotation, Vector3 scale)
	{
		GameObject go = QuickInstantiate(path, position, rotation);
		go.transform.localScale = scale;
		return go;
	}

	/// <summary>Hides the object and keeps it for the next QuickInstantiate of its path; others are destroyed.</summary>
	public static void RemoveAsCaching(GameObject go)
	{
		if (go == null)
			return;

		string path;
		if (!ObjectPaths.TryGetValue(go, out path))
		{
			Object.Destroy(go);
			return;
		}

		go.SetActive(false);
		List<GameObject> cached;
		if (!CachedObjects.TryGetValue(path, out cached))
			CachedObjects[path] = cached = new List<GameObject>();
		if (!cached.Contains(go))
			cached.Add(go);
		CachedFrames[go] = Time.frameCount;
	}
}
