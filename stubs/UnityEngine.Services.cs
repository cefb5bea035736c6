// Stand-in for the engine's static services (UnityEngine): input, time, screen, saved
// preferences, the application (level loads, data folder, links, quit), the console, URL escaping
// and the social platform. What they keep lives in Host, where the host sets and reads it.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches => (Touch[])Host.touches.Clone();
		public static int touchCount => Host.touches.Length;
		public static Touch GetTouch(int index) => Host.touches[index];
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
	}

	public static class Application
	{
		public static string loadedLevelName => Host.level;
		public static string persistentDataPath => Host.dataPath;
		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) => Host.pendingLevel = name;
		public static void OpenURL(string url) => Host.urls.Add(url);
		public static void Quit() => Host.quitRequested = true;
	}

	public enum LogType { Error, Warning, Log }

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public class WWW
	{
		// Form-style escaping: a space becomes +.
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}

	// The sign-in service; whether sign-in and reports succeed is the host's setting.
	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated => Host.signedIn;
			public void Authenticate(Action<bool> callback)
			{
				Host.signedIn = Host.signInSucceeds;
				callback(Host.signedIn);
			}
		}

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Report(achievementID, progress, callback);
		public static void ReportScore(long score, string board, Action<bool> callback) => Report(board, score, callback);

		static void Report(string id, double value, Action<bool> callback)
		{
			bool ok = Host.signedIn && Host.reportsSucceed;
			Host.reports.Add((id, value, ok));
			callback(ok);
		}

		public static void ShowLeaderboardUI() => Host.screens.Add("leaderboards");
		public static void ShowAchievementsUI() => Host.screens.Add("achievements");
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

// Imported by the scripts, nothing in them is called: a type keeps each namespace in being.
namespace UnityEngine.SocialPlatforms.GameCenter { public class GameCenterPlatform { } }
namespace UnityEngine.Events { public delegate void UnityAction(); }
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
