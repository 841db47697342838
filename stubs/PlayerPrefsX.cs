// Replacement for PlayerPrefsX, an outside script that the menus and the level manager use and no
// registry serves: arrays kept in PlayerPrefs strings as JSON, which gives floats back exactly.
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX {
	public static string[] GetStringArray(string key) {
		return Get<string>(key);
	}

	public static void SetStringArray(string key, string[] value) {
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(value));
	}

	public static float[] GetFloatArray(string key) {
		return Get<float>(key);
	}

	public static void SetFloatArray(string key, float[] value) {
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(value));
	}

	/// <summary>A missing key reads as an empty array.</summary>
	private static T[] Get<T>(string key) {
		string stored = PlayerPrefs.GetString(key);
		return stored == string.Empty ? new T[0] : JsonSerializer.Deserialize<T[]>(stored);
	}
}
