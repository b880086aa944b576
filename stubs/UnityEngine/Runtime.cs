// Stand-in for the Unity engine's Time, Random, Debug, Application and Screen (UnityEngine).
// No device is here: the platform is LinuxPlayer, the system language comes from LANG, and
// OpenURL prints the address on standard output instead of opening a browser.
using System;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer, WebGLPlayer }

	public enum SystemLanguage { Belarusian, English, French, German, Russian, Spanish, Ukrainian, Unknown }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Time
	{
		public static float fixedDeltaTime { get { return 0.02f; } }

		/// <summary>Inside FixedUpdate it is the fixed step, as in Unity.</summary>
		public static float deltaTime { get { return EngineLoop.inFixedStep ? fixedDeltaTime : EngineLoop.FrameTime; } }

		public static float time { get { return EngineLoop.GameTime; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>0 to 1, both included.</summary>
		public static float value
		{
			get { return (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1)); }
		}

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Write(message, LogType.Log, string.Empty);
		}

		public static void LogWarning(object message)
		{
			Write(message, LogType.Warning, string.Empty);
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error, Environment.StackTrace);
		}

		public static void LogException(Exception exception)
		{
			Write(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? string.Empty);
		}

		/// <summary>No renderer: nothing is drawn.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		static void Write(object message, LogType type, string trace)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.Error.WriteLine(type + ": " + text + (type == LogType.Exception ? "\n" + trace : string.Empty));
			Application.LogCallback callback = Application.logCallback;
			if (callback != null) callback(text, trace, type);
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logCallback;
		static string dataPath;

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// <summary>From the LANG environment variable.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
				string code = lang.Length >= 2 ? lang.Substring(0, 2).ToLowerInvariant() : lang;
				switch (code)
				{
					case "fr": return SystemLanguage.French;
					case "ru": return SystemLanguage.Russian;
					case "uk": return SystemLanguage.Ukrainian;
					case "be": return SystemLanguage.Belarusian;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>A folder for the game's files; settable so that tests keep theirs apart.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null) dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Life");
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static void RegisterLogCallback(LogCallback handler)
		{
			logCallback = handler;
		}

		/// <summary>No browser here: the address is printed on standard output.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}

		/// <summary>Sends OnApplicationQuit to every behaviour and ends the loop.</summary>
		public static void Quit()
		{
			if (EngineLoop.Quitted) return;
			EngineLoop.SendToAll("OnApplicationQuit");
			EngineLoop.Quitted = true;
		}
	}

	public static class Screen
	{
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}
}
