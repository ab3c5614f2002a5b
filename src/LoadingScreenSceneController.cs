using UnityEngine;

/// <summary>The loading screen: when it starts, it loads the next scene in its own place.</summary>
public class LoadingScreenSceneController : MonoBehaviour
{
	private static string sNextSceneToLoad = null;

	public static void SetNextSceneToLoad(string scene)
	{
		sNextSceneToLoad = scene;
	}

	private void Start()
	{
		MySceneManager.PopScene();
		MySceneManager.InstantPushScene(sNextSceneToLoad);
	}
}
