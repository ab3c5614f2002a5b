// The host's part of the Unity stand-in, outside Unity's API: what the engine's player loop and the
// scene files do, for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static HashSet<Component> sStarted = new HashSet<Component>();

		/// <summary>The name of the scene that SceneManager loaded last.</summary>
		public static string SceneName { get; internal set; }

		public static IEnumerable<GameObject> Objects { get { return GameObject.sObjects.ToList(); } }

		public static IEnumerable<Component> Components(GameObject obj) { return obj.mComponents.ToList(); }

		public static T Find<T>(string objectName) where T : Component
		{
			return Objects.Where(obj => obj.name == objectName).SelectMany(Components).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Replaces the scene's objects with one GameObject for each component type, and sets each
		/// [SerializeField] reference as a scene file would: the scene's own component of that type,
		/// else a new object named "Component.field", wired the same way. Then Awake runs.
		/// </summary>
		public static List<Component> LoadScene(params Type[] componentTypes)
		{
			Unload();
			List<Component> scene = componentTypes.Select(type => Add(new GameObject(type.Name), type)).ToList();
			List<Component> all = new List<Component>(scene);
			for (int i = 0; i < all.Count; i++)
			{
				foreach (FieldInfo field in all[i].GetType().GetFields(FIELDS))
				{
					if (field.GetCustomAttribute<SerializeField>() == null || !typeof(Object).IsAssignableFrom(field.FieldType))
					{
						continue;
					}
					string name = all[i].GetType().Name + "." + field.Name;
					field.SetValue(all[i], scene.FirstOrDefault(field.FieldType.IsInstanceOfType) ?? Create(field.FieldType, name, all));
				}
			}
			all.ForEach(component => Call(component, "Awake"));
			return scene;
		}

		private static object Create(Type type, string name, List<Component> all)
		{
			if (type == typeof(GameObject))
			{
				return new GameObject(name);
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				all.Add(Add(new GameObject(name), type));
				return all[all.Count - 1];
			}
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}

		/// <summary>Sets a serialized value, such as a button's enum, as the scene file holds it.</summary>
		public static void SetSerializedValue(Component component, string field, object value)
		{
			component.GetType().GetField(field, FIELDS).SetValue(component, value);
		}

		/// <summary>Presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key) { Input.sKeysDown.Add(key); }

		/// <summary>One frame: Start once, then Update, on the components whose GameObject is active.</summary>
		public static void RunFrame()
		{
			List<Component> components = GameObject.sObjects.SelectMany(obj => obj.mComponents).ToList();
			foreach (Component component in components)
			{
				if (component && component.gameObject.activeSelf && sStarted.Add(component))
				{
					Call(component, "Start");
				}
			}
			foreach (Component component in components)
			{
				if (component && component.gameObject.activeSelf)
				{
					Call(component, "Update");
				}
			}
			Input.sKeysDown.Clear();
		}

		/// <summary>Calls a component's method that takes no arguments, as a button's handler; false when it has none.</summary>
		public static bool Call(Component component, string method)
		{
			MethodInfo info = component.GetType().GetMethod(method, FIELDS, Type.EmptyTypes);
			info?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			return info != null;
		}

		internal static Component Add(GameObject obj, Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = obj;
			obj.mComponents.Add(component);
			return component;
		}

		internal static void Unload()
		{
			foreach (GameObject obj in Objects.Where(obj => !obj.mKeep))
			{
				Object.DestroyImmediate(obj);
			}
		}

		internal static Dictionary<string, string> ParseKeyValues(string text)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string line in text.Split('\n'))
			{
				int index = line.IndexOf('=');
				if (index > 0)
				{
					values[line.Substring(0, index)] = line.Substring(index + 1).TrimEnd('\r');
				}
			}
			return values;
		}
	}
}
