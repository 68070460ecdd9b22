// Stand-in for the Unity engine's static services: input, time, random numbers, logging, the
// application, the screen, the immediate-mode GUI, scene loading and the social API.
using System;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	/// <summary>Mouse button 0 only, on a 720 x 1280 screen; there are no touches.</summary>
	public static class Input {
		public static Vector3 mousePosition => Engine.pointer;
		public static int touchCount => 0;
		public static bool GetMouseButton (int button) => button == 0 && Engine.held;
		public static bool GetMouseButtonDown (int button) => button == 0 && Engine.down;
		public static bool GetMouseButtonUp (int button) => button == 0 && Engine.up;
		public static Touch GetTouch (int index) => throw new ArgumentOutOfRangeException (nameof (index));
	}

	public static class Time {
		public static float deltaTime => Engine.FrameTime;
		public static float fixedTime => Engine.frames * Engine.FrameTime;
		public static float timeSinceLevelLoad => (Engine.frames - Engine.loadFrame) * Engine.FrameTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>The int form excludes max.</summary>
		public static int Range (int min, int max) => min < max ? random.Next (min, max) : min;
		/// <summary>The float form includes max.</summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
		public static int RandomRange (int min, int max) => Range (min, max);
		public static float RandomRange (float min, float max) => Range (min, max);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogWarning (object message) => Console.WriteLine ("Warning: " + message);
		public static void LogError (object message) => Console.WriteLine ("Error: " + message);
		public static void LogException (Exception e) => Console.WriteLine (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
	}

	public static class Application {
		static string dataPath;

		/// <summary>A folder under the user's local application data, unless set.</summary>
		public static string persistentDataPath {
			get {
				dataPath ??= Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "BalloonGame");
				Directory.CreateDirectory (dataPath);
				return dataPath;
			}
			set => dataPath = value;
		}

		public static void LoadLevel (string name) => Engine.LoadScene (name);
		public static void OpenURL (string url) => Console.WriteLine ("Opening " + url);
	}

	public static class Screen {
		public static int width => 720;
		public static int height => 1280;
	}

	public class Texture : Object { }

	public class Texture2D : Texture {
		public static Texture2D whiteTexture { get; } = new Texture2D ();
	}

	public static class GUI {
		public static Color color;

		/// <summary>True once, in the first OnGUI pass after the driver pressed this label.</summary>
		public static bool Button (Rect position, string text) => Engine.GuiButton (text);

		/// <summary>Draws nothing; a full-screen texture is kept as the frame's overlay colour.</summary>
		public static void DrawTexture (Rect position, Texture image) {
			if (position.width >= Screen.width && position.height >= Screen.height) Engine.Overlay = color;
		}
	}

	/// <summary>Routes to the active social platform, which a sign-in service activates.</summary>
	public static class Social {
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore (long score, string board, Action<bool> callback) => Active.ReportScore (score, board, callback);
		public static void ReportProgress (string achievement, double progress, Action<bool> callback) => Active.ReportProgress (achievement, progress, callback);
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) => Engine.LoadScene (sceneName);
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievement, double progress, Action<bool> callback);
	}
}

namespace UnityEngine.Experimental.Director {
	/// <summary>Empty: Velocidad names this namespace in a using line and uses nothing in it.</summary>
	public static class DirectorPlaceholder { }
}
