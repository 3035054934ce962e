// Stand-in for Unity's static services: Application, Time, Debug, Screen, Cursor, Input, PlayerPrefs (stored in a file) and Security.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		/// <summary>
		/// Where PlayerPrefs keeps its file; a host or a test may point it at its own folder.
		/// </summary>
		public static string persistentDataPath { get; set; } =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".unity-standin");

		public static RuntimePlatform platform
		{
			// Always LinuxPlayer here, whatever the host; Unity reports the platform it actually
			// runs on.
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static int targetFrameRate { get; set; } = -1;
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static string identifier { get { return "standin.player"; } }
		public static string unityVersion { get { return "stand-in"; } }

		public static string loadedLevelName
		{
			get { return Engine.ActiveScene; }
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					// The invariant culture reads as English here; Unity takes the system
					// language, not the .NET culture.
					case "iv":
					case "en": return SystemLanguage.English;
					case "es": return SystemLanguage.Spanish;
					case "pt": return SystemLanguage.Portuguese;
					case "fr": return SystemLanguage.French;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>
		/// Loads the scene at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.RequestScene(name);
		}

		public static void OpenURL(string url)
		{
			// Only logged here; Unity hands the URL to the system browser or app.
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		internal static void Log(string message, string stackTrace, LogType type)
		{
			Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
			if (type == LogType.Exception)
				Console.WriteLine(stackTrace);
			logMessageReceived?.Invoke(message, stackTrace, type);
		}
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		OSXWebPlayer = 3,
		WindowsWebPlayer = 5,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		WebGLPlayer = 17
	}

	public enum SystemLanguage
	{
		English = 10,
		French = 14,
		Portuguese = 28,
		Spanish = 34,
		Unknown = 42
	}

	public static class Time
	{
		internal static double now;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Application.Log(Convert.ToString(message), "", LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Application.Log(Convert.ToString(message), "", LogType.Warning);
		}

		public static void LogError(object message)
		{
			Application.Log(Convert.ToString(message), "", LogType.Error);
		}

		public static void LogException(Exception exception)
		{
			Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280×720 and 96 dpi here; Unity reports the real display or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 96; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
		public static CursorLockMode lockState { get; set; }
	}

	public enum CursorLockMode
	{
		None,
		Locked,
		Confined
	}

	/// <summary>
	/// No keyboard, mouse or touch reaches the stand-in: input reads as idle.
	/// </summary>
	public static class Input
	{
		public static int touchCount { get { return 0; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode
	{
		None = 0,
		Space = 32,
		Escape = 27
	}

	/// <summary>
	/// Keys and values kept in one JSON file under Application.persistentDataPath, written on
	/// every change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, string> Values()
		{
			if (values == null || loadedFrom != FilePath)
			{
				loadedFrom = FilePath;
				values = File.Exists(loadedFrom)
					? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(loadedFrom))
					: new Dictionary<string, string>();
			}
			return values;
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			return Values().TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			if (Values().Remove(key))
				Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values()));
		}
	}

	public static class Security
	{
		/// <summary>
		/// Socket policy files belong to the web player; there is nothing to fetch here.
		/// </summary>
		public static bool PrefetchSocketPolicy(string ip, int atPort, int timeout)
		{
			return true;
		}
	}
}
