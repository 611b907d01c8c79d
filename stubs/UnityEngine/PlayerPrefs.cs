// Stand-in for UnityEngine.PlayerPrefs (the engine is not rebuilt here): typed values by key,
// kept in a plain text file so that progress survives a restart, as on the phone. The file is
// $ZOMBIE_PREFS, or PlayerPrefs.txt in the user's local application data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string path;

		/// <summary>Points PlayerPrefs at another file and reads it.</summary>
		public static void Use(string file)
		{
			path = file;
			values = new Dictionary<string, object>();
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path))
			{
				var p = line.Split('\t', 3);
				if (p.Length < 3) continue;
				values[Unescape(p[0])] = p[1] switch
				{
					"int" => int.Parse(p[2], CultureInfo.InvariantCulture),
					"float" => float.Parse(p[2], CultureInfo.InvariantCulture),
					_ => (object)Unescape(p[2]),
				};
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
					Use(Environment.GetEnvironmentVariable("ZOMBIE_PREFS") ?? Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
						"ZombieGame", "PlayerPrefs.txt"));
				return values;
			}
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
		static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

		static string Text(object v) => v switch
		{
			int i => "int\t" + i.ToString(CultureInfo.InvariantCulture),
			float f => "float\t" + f.ToString("R", CultureInfo.InvariantCulture),
			_ => "string\t" + Escape((string)v),
		};

		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, Values.Select(kv => Escape(kv.Key) + "\t" + Text(kv.Value)));
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static int GetInt(string key) => Get(key, 0);
		public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
		public static float GetFloat(string key) => Get(key, 0f);
		public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
		public static string GetString(string key) => Get(key, "");
		public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		/// <summary>For the host: every saved value as "key = value", sorted by key.</summary>
		public static IEnumerable<string> All() =>
			Values.OrderBy(kv => kv.Key, StringComparer.Ordinal)
				.Select(kv => kv.Key + " = " + (kv.Value is float f ? f.ToString(CultureInfo.InvariantCulture) : kv.Value.ToString()));
	}
}
