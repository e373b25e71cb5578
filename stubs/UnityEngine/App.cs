// Stand-in for the engine's host services: Time, Application, Screen, PlayerPrefs, WWW (local files
// only: there is no network), RuntimePlatform. The platform is Android, the one the players run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Equals deltaTime in this stub, unlike Unity, which smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeScale = 1f;
		static float m_fixedDeltaTime = Engine.FrameTime;
		internal static bool inFixed;
		public static float fixedDeltaTime { get { return m_fixedDeltaTime; } set { m_fixedDeltaTime = value; } }
		public static int frameCount { get { return Engine.FrameCount; } }

		internal static void Reset()
		{
			time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
			timeScale = 1f;
			m_fixedDeltaTime = Engine.FrameTime;
		}
		internal static void Advance(float real)
		{
			unscaledDeltaTime = real;
			realtimeSinceStartup += real;
			deltaTime = real * timeScale;
			time += deltaTime;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Always Android in this stub, unlike Unity, which reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string loadedLevelName = string.Empty;
		public static string persistentDataPath { get { return DataFolder(); } }
		public static string streamingAssetsPath { get { return DataFolder(); } }
		public static string dataPath { get { return DataFolder(); } }

		/// <summary>save/ under the working folder, or the folder GAME_DATA_DIR names.</summary>
		static string DataFolder()
		{
			string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
			if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Directory.GetCurrentDirectory(), "save");
			Directory.CreateDirectory(dir);
			return dir;
		}

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		public static void Quit() { Engine.QuitRequested = true; Console.WriteLine("quit"); }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is always 720 by 1280 here, unlike Unity, which reports the real display.
		/// </summary>
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	/// <summary>Kept in a file in the data folder.</summary>
	public static class PlayerPrefs
	{
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }
		static Dictionary<string, string> Load()
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int i = line.IndexOf('=');
					if (i > 0) map[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return map;
		}
		public static void SetString(string key, string value)
		{
			Dictionary<string, string> map = Load();
			map[key] = value;
			// Each set is written to the file at once, while Unity keeps changes in memory until
			// Save or quit.
			File.WriteAllLines(FilePath, map.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>Reads local files only: a path, or a file:// address.</summary>
	public sealed class WWW
	{
		public readonly string url;
		public readonly byte[] bytes;
		public readonly string error;
		public WWW(string url)
		{
			this.url = url;
			string path = url.StartsWith("file://") ? url.Substring(7) : url;
			try { bytes = File.ReadAllBytes(path); }
			catch (Exception e) { bytes = new byte[0]; error = e.Message; }
		}
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}
}
