// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: the plain members that the
// game's scripts use, so that they run in a console program. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool mDestroyed;
		private string mName;

		public virtual string name { get { return mName; } set { mName = value; } }

		// As in Unity, a destroyed object counts as null.
		public static implicit operator bool(Object obj) { return !(obj is null) && !obj.mDestroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Casts to GameObject, so a component passed here throws, unlike Unity, which keeps that
		/// component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).mKeep = true; }

		/// <summary>
		/// Finds components of inactive GameObjects too, unlike Unity, which skips them by default.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.sObjects.SelectMany(obj => obj.mComponents).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// No OnDestroy is called here, unlike Unity.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			obj.mDestroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject is null)
			{
				((Component)obj).gameObject.mComponents.Remove((Component)obj);
				return;
			}
			GameObject.sObjects.Remove(gameObject);
			gameObject.mComponents.ForEach(component => component.mDestroyed = true);
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> sObjects = new List<GameObject>();
		internal List<Component> mComponents = new List<Component>();
		internal bool mKeep;

		public GameObject(string name)
		{
			this.name = name;
			sObjects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)mComponents.Find(c => c is Transform) ?? AddComponent<Transform>(); } }

		/// <summary>
		/// Only sets the flag; no OnEnable or OnDisable runs, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Host.Add(this, typeof(T));
			Host.Call(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Transform : Component {}
	public class RectTransform : Transform {}
	public class MonoBehaviour : Component {}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public int width { get; private set; }
		public int height { get; private set; }
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = "Sprite " + rect.width + "x" + rect.height };
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class AudioClip : Object {}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop, playOnAwake, bypassEffects, bypassListenerEffects, bypassReverbZones;
		public float volume = 1, reverbZoneMix, dopplerLevel;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { isPlaying = true; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static HashSet<KeyCode> sKeysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return sKeysDown.Contains(key); }
	}

	/// <summary>Kept in memory and in PlayerPrefs.txt (key=value lines) in the working directory.</summary>
	public static class PlayerPrefs
	{
		private const string FILE = "PlayerPrefs.txt";
		private static Dictionary<string, string> sValues;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (sValues == null)
				{
					sValues = Host.ParseKeyValues(File.Exists(FILE) ? File.ReadAllText(FILE) : string.Empty);
				}
				return sValues;
			}
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
		public static void Save() { File.WriteAllLines(FILE, Values.Select(pair => pair.Key + "=" + pair.Value)); }
	}

	/// <summary>A TextAsset is Resources/&lt;path&gt;.txt beside the program; other assets (art) are blank placeholders.</summary>
	public static class Resources
	{
		/// <summary>
		/// Any type other than TextAsset gives a new blank object even when there is no file, where
		/// Unity gives null for a missing asset.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			T asset = Activator.CreateInstance<T>();
			asset.name = path;
			TextAsset textAsset = asset as TextAsset;
			if (!(textAsset is null))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
				if (!File.Exists(file))
				{
					return null;
				}
				textAsset.text = File.ReadAllText(file);
			}
			return asset;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public Sprite sprite; public float fillAmount = 1; }
	public class Button : Component { public bool interactable = true; }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.SceneManagement
{
	/// <summary>There are no scene files here: loading unloads the scene and keeps the new name.</summary>
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Host.Unload();
			Host.SceneName = sceneName;
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine("Analytics: " + customEventName + " " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
		}
	}
}
