// Stand-in for the rest of the Unity engine's API that the scripts use (not Unity's code):
// values, time, PlayerPrefs, resources, components, UI, input events, scene loading and ads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	/// <summary>Kept as Euler angles: the scripts turn objects about Y only.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color { }

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 position {
			// Adds only the parent's position; Unity also applies the parent's rotation and scale.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
		public void Rotate(float x, float y, float z)
		{
			var e = localRotation.eulerAngles;
			localRotation = Quaternion.Euler((e.x + x) % 360, (e.y + y) % 360, (e.z + z) % 360);
		}
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			// Turns about Y only; Unity's LookAt also tilts toward a target above or below.
			localRotation = Quaternion.Euler(0, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
		}
		public bool IsChildOf(Transform other) => this == other || parent != null && parent.IsChildOf(other);
	}

	public class Collider : Component { }
	public class Renderer : Component { }
	public class Rigidbody : Component { public bool useGravity; }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Texture2D : Object { }
	public class TouchScreenKeyboard { }
	public class HideInInspector : Attribute { }

	/// <summary>Keeps the name of the animation that plays.</summary>
	public class Animation : Behaviour
	{
		public string playing { get; private set; }
		/// <summary>
		/// Always returns true and records any name; Unity returns false when no clip of that name
		/// exists.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string animation) => playing == animation;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>deltaTime is a fixed frame step times timeScale; now is the scaled time.</summary>
	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime => Engine.frameTime * timeScale;
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)MathF.Floor(f);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen
	{
		public static bool lockCursor;
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		/// <summary>
		/// Prints the address where Unity would open it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() => Engine.quit = true;
	}

	public class AsyncOperation
	{
		internal int level;
		public bool allowSceneActivation = true;
	}

	/// <summary>Kept in a plain file in the working folder, a key and its value a line.</summary>
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();
		static bool changed;

		public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";
		public static int GetInt(string key) { int.TryParse(GetString(key), out int value); return value; }
		public static float GetFloat(string key) { float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value); return value; }
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static void SetFloat(string key, float value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetString(string key, string value)
		{
			changed |= GetString(key) != value;
			values[key] = value;
		}
		public static void DeleteAll() { values.Clear(); changed = true; }
		public static void Save()
		{
			if (changed)
				File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value));
			changed = false;
		}
	}

	/// <summary>Finds a file of that name in the Resources folder beside the build.</summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
		public static Object Load(string path, Type systemTypeInstance)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, path + ".*").Any())
				return null;
			// Unity loads the file's content; here a matching file only yields a blank object
			// named after the path.
			var asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene opens at the end of a frame in which allowSceneActivation is true.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) =>
			Engine.pendingAsync = new AsyncOperation { level = Engine.SceneIndex(sceneName) };
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
	}
	public class Text : Behaviour { public string text = ""; }
	public class InputField : Behaviour { public string text = ""; }
	public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; }

	/// <summary>Ads are not shown: every zone is ready and every ad is watched to the end.</summary>
	public static class Advertisement
	{
		public static bool IsReady(string zoneId) => true;
		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Advertisement " + zoneId);
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
