// Stand-in for UnityEngine.PlayerPrefs (Unity engine): saved key/values in a text file (lines "key<TAB>type<TAB>value", \ escapes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string filePath;
		static Dictionary<string, object> values;
		static bool dirty;
		static bool exitHooked;

		// Default: the QUIZ_PREFS environment variable if set, else playerprefs.txt in the current directory.
		public static string FilePath
		{
			get
			{
				if (filePath == null)
				{
					string env = Environment.GetEnvironmentVariable("QUIZ_PREFS");
					filePath = Path.GetFullPath(string.IsNullOrEmpty(env) ? "playerprefs.txt" : env);
				}
				return filePath;
			}
			set
			{
				Flush();
				filePath = value;
				values = null;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value ?? "");
		}

		public static void Save()
		{
			dirty = true;
			Flush();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Changed();
		}

		// Inside UnityHost.RunFrame writes are batched and flushed when the frame ends; otherwise at once.
		static void Changed()
		{
			dirty = true;
			// Unlike Unity, which writes changes to disk only on Save or when the application
			// quits, each change here reaches the file at once, or when the running frame ends.
			if (!UnityHost.inFrame)
			{
				Flush();
			}
		}

		// Drops the in-memory copy (after writing pending changes); the file is read again on next access.
		internal static void Unload()
		{
			Flush();
			values = null;
		}

		internal static void Flush()
		{
			if (!dirty || values == null)
			{
				return;
			}
			dirty = false;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "int" : (pair.Value is float ? "float" : "string");
				string text = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			string dir = Path.GetDirectoryName(FilePath);
			if (!string.IsNullOrEmpty(dir))
			{
				Directory.CreateDirectory(dir);
			}
			File.WriteAllText(FilePath, sb.ToString());
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					Load();
				}
				return values;
			}
		}

		static void Load()
		{
			values = new Dictionary<string, object>();
			dirty = false;
			if (!exitHooked)
			{
				exitHooked = true;
				AppDomain.CurrentDomain.ProcessExit += (sender, args) => Flush();
			}
			if (!File.Exists(FilePath))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape(parts[0]);
				string text = Unescape(parts[2]);
				if (parts[1] == "int" && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
				{
					values[key] = i;
				}
				else if (parts[1] == "float" && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
				{
					values[key] = f;
				}
				else if (parts[1] == "string")
				{
					values[key] = text;
				}
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0)
			{
				return s;
			}
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
