using UnityEngine;

/// <summary>The menu's environment (art: a placeholder), loaded once and kept across scenes.</summary>
public static class MenuEvironmentContent
{
	private static GameObject sEnvironment = null;

	public static void Load()
	{
		if (!sEnvironment)
		{
			sEnvironment = new GameObject("MenuEnvironment");
			Object.DontDestroyOnLoad(sEnvironment);
		}
	}
}
