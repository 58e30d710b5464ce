// Stand-in for the Unity engine: objects, components, messages, levels, input and PlayerPrefs,
// with only the members that the scripts and the example host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object FindObjectOfType(Type type) => GameObject.live.SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded scenes; the host removes those not kept when a level loads.</summary>
		public static readonly List<GameObject> live = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public bool kept;

		public GameObject() => live.Add(this);

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToArray())
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)?.Invoke(component, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		/// <summary>The level asked for in this frame; the host loads it when the frame ends.</summary>
		public static string levelToLoad;
		public static bool quit;

		public static void LoadLevel(string name) => levelToLoad = name;

		public static void Quit()
		{
			quit = true;
			Console.WriteLine("Application.Quit");
		}

		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>The key the host pressed in this frame, if any.</summary>
		public static KeyCode? pressed;

		public static bool GetKeyDown(KeyCode key) => pressed == key;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static string file;

		/// <summary>Keeps the values in a file between runs, as the engine keeps them on the device; without it they last one run.</summary>
		public static void KeepIn(string path)
		{
			file = path;
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Select(l => l.Split('\t')))
					values[line[0]] = line[1] == "Int32" ? int.Parse(line[2]) : line[1] == "Single" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value.GetType().Name + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		static T Get<T>(string key, T missing) => values.TryGetValue(key, out var value) && value is T found ? found : missing;

		public static int GetInt(string key) => Get(key, 0);
		public static float GetFloat(string key) => Get(key, 0f);
		public static string GetString(string key) => Get(key, "");
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}
}
