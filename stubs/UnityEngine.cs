// Stand-in for the Unity engine: only the members that the scripts in src/ and the player in
// example/ call. The loaded scene is the list of GameObjects made since the last LoadLevel.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> scene = new List<GameObject>();

		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public string name;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		/// <summary>The loaded scene's object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		internal static void UnloadScene()
		{
			scene.Clear();
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Camera
	{
	}

	/// <summary>Kept in memory for the run; Save has nothing to write.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void Save()
		{
		}
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		/// <summary>What the player plays as; the player sets it.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static string loadedLevelName { get; private set; } = "";

		/// <summary>Unloads the scene's objects; the player then makes the new scene's.</summary>
		public static void LoadLevel(string name)
		{
			GameObject.UnloadScene();
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return System.Random.Shared.Next(min, max);
		}
	}

	/// <summary>Draws nothing: Label and Button print their text; Button is true for the pressed one.</summary>
	public static class GUILayout
	{
		/// <summary>The text of the button pressed in this GUI pass, or null; the player sets it.</summary>
		public static string pressedButton;

		public static void Label(string text)
		{
			Console.WriteLine("GUI label: " + text);
		}

		public static bool Button(string text)
		{
			Console.WriteLine("GUI button: " + text);
			return text == pressedButton;
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}
	}
}
