// Stand-in for the Unity engine: GUI, prefs, input, time and the other static services that the
// project's scripts call. GUI calls are recorded as lines of what the screen shows, for the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class GUI {
		public static GUISkin skin;
		/// <summary>The host's click for this frame, used by the first button drawn under it.</summary>
		public static Vector3? click;
		/// <summary>The host's typed text, returned by the next text field drawn.</summary>
		public static string typed;
		public static readonly List<string> shown = new List<string>();
		public static readonly List<(string text, Rect shape)> buttons = new List<(string, Rect)>();

		public static bool Button(Rect position, string text) {
			return Button(position, new GUIContent(text));
		}

		public static bool Button(Rect position, GUIContent content) {
			shown.Add("button " + content.text);
			buttons.Add((content.text, position));
			bool clicked = click != null && position.Contains(click.Value);
			if (clicked)
				click = null;
			return clicked;
		}

		public static void Label(Rect position, string text) {
			shown.Add("label " + text);
		}

		public static void DrawTexture(Rect position, Texture image) {
			shown.Add("texture " + image?.name);
		}

		public static string TextField(Rect position, string text) {
			if (typed != null) {
				text = typed;
				typed = null;
			}
			shown.Add("field " + text);
			return text;
		}
	}

	public static class GUILayout {
		public static void Label(string text) {
			GUI.shown.Add("label " + text);
		}
	}

	/// <summary>Answers "" and 0 for a missing key; Save writes every key to a file in the working folder that the next start reads.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.json";

		public class Store {
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
		}

		static Store store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();

		public static string GetString(string key) {
			return store.strings.GetValueOrDefault(key, "");
		}

		public static void SetString(string key, string value) {
			store.strings[key] = value;
		}

		public static int GetInt(string key) {
			return store.ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			store.ints[key] = value;
		}

		public static void DeleteAll() {
			store = new Store();
		}

		public static void Save() {
			File.WriteAllText(file, JsonSerializer.Serialize(store));
		}
	}

	public static class Application {
		/// <summary>The scene goes at the end of the frame, and the host builds scene level.</summary>
		public static void LoadLevel(int level) {
			Engine.levelToLoad = level;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	public static class Time {
		public static float time { get { return Engine.frames * Engine.frameTime; } }
	}

	public static class Input {
		/// <summary>The buttons that the host holds.</summary>
		public static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetButton(string buttonName) {
			return held.Contains(buttonName);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
