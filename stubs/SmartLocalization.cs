// Stand-in for SmartLocalization, which no registry serves: the English language file, key=value
// lines in Resources/Language.en.txt, is the only language.
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
	public class LanguageManager
	{
		private static LanguageManager sInstance = null;

		public static LanguageManager Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new LanguageManager();
				}
				return sInstance;
			}
		}

		private Dictionary<string, string> mTexts = Host.ParseKeyValues(Resources.Load<TextAsset>("Language.en").text);

		public string GetTextValue(string key)
		{
			return mTexts[key];
		}
	}
}
