using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>Open popups, each a GameObject that outlives scene loads and shows its Texts.</summary>
public class PopupsManager
{
	private static PopupsManager sInstance = null;

	public static PopupsManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new PopupsManager();
			}
			return sInstance;
		}
	}

	private List<GameObject> mPopups = new List<GameObject>();
	private List<UnityAction> mOnOk = new List<UnityAction>();

	public void ShowDefaultOkNotification(string title, string text, UnityAction onOk)
	{
		GameObject popup = new GameObject("DefaultOkNotification");
		Object.DontDestroyOnLoad(popup);
		popup.AddComponent<Text>().text = title;
		popup.AddComponent<Text>().text = text;
		mPopups.Add(popup);
		mOnOk.Add(onOk);
	}

	/// <summary>The OK of the newest popup: closes it and calls its onOk.</summary>
	public void OnOkTriggered()
	{
		int last = mPopups.Count - 1;
		UnityAction onOk = mOnOk[last];
		Object.DestroyImmediate(mPopups[last]);
		mPopups.RemoveAt(last);
		mOnOk.RemoveAt(last);
		if (onOk != null)
		{
			onOk();
		}
	}

	public int ActivePopups()
	{
		return mPopups.Count;
	}
}
