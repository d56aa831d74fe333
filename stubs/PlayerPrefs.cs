// Stand-in for the Unity engine: PlayerPrefs, kept by key with their type in a file that the host names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>
		/// Reads the values saved in that file, which Save writes from then on.
		/// </summary>
		public static void Load(string path)
		{
			file = path;
			values = new Dictionary<string, object>();
			if (!File.Exists(path))
			{
				return;
			}
			foreach (var entry in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path)))
			{
				string text = entry.Value[1];
				values[entry.Key] = entry.Value[0] == "int" ? int.Parse(text, CultureInfo.InvariantCulture) : entry.Value[0] == "float" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
			}
		}

		public static void Save()
		{
			var saved = values.ToDictionary(e => e.Key, e => new[] { e.Value is int ? "int" : e.Value is float ? "float" : "string", Convert.ToString(e.Value, CultureInfo.InvariantCulture) });
			File.WriteAllText(file, JsonSerializer.Serialize(saved));
		}

		static T Get<T>(string key, T defaultValue)
		{
			return values.TryGetValue(key, out object value) && value is T typed ? typed : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			values.Remove(key);
		}
	}
}
