// Stand-in for the Unity engine: renderers, placeholder assets, sound, input, saved preferences, the log, the application and time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material;
	}

	/// <summary>A named blank placeholder: no art ships.</summary>
	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	/// <summary>A named blank placeholder: no sound ships.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;

		/// <summary>There is no speaker here: prints the clip's name.</summary>
		public void Play()
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Input
	{
		static bool touchEnded;

		public static Vector3 mousePosition { get; private set; }

		/// <summary>For the host: a touch that ends at that screen point in the next frame.</summary>
		public static void EndTouch(Vector3 point)
		{
			mousePosition = point;
			touchEnded = true;
		}

		internal static void EndFrame()
		{
			touchEnded = false;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && touchEnded;
		}
	}

	/// <summary>Kept in PlayerPrefs.txt under Application.persistentDataPath, written at each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string loadedFrom;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values.Clear();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							string[] part = line.Split('\t');
							string value = Uri.UnescapeDataString(part[2]);
							values[Uri.UnescapeDataString(part[0])] = part[1] == "i" ? int.Parse(value, CultureInfo.InvariantCulture) : part[1] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : value;
						}
					}
				}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + type + "\t" + Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, lines);
		}

		static T Get<T>(string key, T defaultValue)
		{
			return Values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) Save();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public static class Resources
	{
		/// <summary>Nothing to free here.</summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public enum RuntimePlatform
	{
		WindowsPlayer,
		OSXPlayer,
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		/// <summary>This machine's by default; the host may set Android or IPhonePlayer.</summary>
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		/// <summary>The save folder: "save" under the folder the host starts from, unless the host sets another.</summary>
		public static string persistentDataPath = Path.GetFullPath("save");

		/// <summary>There is no browser here: prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL: " + url);
		}

		/// <summary>There is no renderer here: writes a blank 1x1 PNG placeholder under persistentDataPath.</summary>
		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	public static class Time
	{
		/// <summary>A fixed step a frame.</summary>
		public static float deltaTime
		{
			get { return 1f / 60; }
		}

		/// <summary>Game time so far, in seconds.</summary>
		public static float time { get; internal set; }
	}
}
