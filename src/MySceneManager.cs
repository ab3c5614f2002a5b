/*
 * A push both records a scene and loads it. A pop drops the top name and reloads the scene beneath
 * it, if there is one.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>A stack of scene names; the top one is loaded.</summary>
public static class MySceneManager
{
	private static List<string> sScenes = new List<string>();

	public static void PushScene(string scene)
	{
		sScenes.Add(scene);
		SceneManager.LoadScene(scene);
	}

	public static void InstantPushScene(string scene)
	{
		PushScene(scene);
	}

	public static void PopScene()
	{
		// Popping an empty stack throws, because RemoveAt(-1) is out of range.
		sScenes.RemoveAt(sScenes.Count - 1);
		if (sScenes.Count > 0)
		{
			SceneManager.LoadScene(ActiveScene());
		}
	}

	public static string ActiveScene()
	{
		// Null when the stack is empty.
		return sScenes.Count > 0 ? sScenes[sScenes.Count - 1] : null;
	}
}
