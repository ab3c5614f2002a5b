using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using SA.Common.Pattern;

/// <summary>
/// The saved game over PlayerPrefs, each value kept as text and saved at once. The cloud snapshot
/// holds the same values as key=value lines.
/// </summary>
public class SavedData
{
	private static SavedData sInstance = null;

	public static SavedData Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new SavedData();
			}
			return sInstance;
		}
	}

	public event Action OnCloudLoaded;

	public string GetString(string key, string defaultValue)
	{
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.Save();
	}

	public int GetInt(string key, int defaultValue)
	{
		string value = GetString(key, null);
		return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
	}

	public void SetInt(string key, int value)
	{
		SetString(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public float GetFloat(string key, float defaultValue)
	{
		string value = GetString(key, null);
		return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
	}

	public bool GetBool(string key, bool defaultValue)
	{
		return GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	public void SetBool(string key, bool value)
	{
		SetInt(key, value ? 1 : 0);
	}

	/// <summary>A cloud snapshot, where there is one, replaces the saved data.</summary>
	public void OnGPSConnected()
	{
		byte[] snapshot = Singleton<GooglePlaySavedGames>.Instance.LoadSnapshot(SaveKeys.GetCloudSnapshotKey());
		if (snapshot == null)
		{
			return;
		}
		PlayerPrefs.DeleteAll();
		foreach (string line in Encoding.UTF8.GetString(snapshot).Split('\n'))
		{
			int index = line.IndexOf('=');
			if (index > 0)
			{
				PlayerPrefs.SetString(line.Substring(0, index), line.Substring(index + 1));
			}
		}
		PlayerPrefs.Save();
		if (OnCloudLoaded != null)
		{
			OnCloudLoaded();
		}
	}
}
