// Stand-in for the Unity engine (not Unity's code): the objects, components and scripts of a
// scene, with one small frame loop in place of Unity's player. Only the members that the game's
// scripts, the example and the tests call are here; nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if (obj is Component component) {
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			var root = ((GameObject)obj).transform;
			foreach (var g in Engine.objects.Where(g => g.transform.IsChildOf(root)).ToList()) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				Engine.objects.Remove(g);
			}
		}

		public static Object FindObjectOfType(Type type) =>
			Engine.Active().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// Only active objects are found.
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.flags).Invoke(this, null));

		// Runs at once up to the first yield; the frame loop goes on with it.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			if (coroutine.Step())
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double until;
		internal int frame;

		internal bool Step()
		{
			try {
				if (!routine.MoveNext())
					return false;
			} catch (Exception e) {
				Engine.Report(e);
				return false;
			}
			until = Time.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			frame = Engine.frameCount;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>The player's part: scenes in build order, loading, and the frame loop.</summary>
	public static class Engine
	{
		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public const float frameTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int loadedLevel, frameCount, pendingLevel = -1;
		internal static AsyncOperation pendingAsync;
		public static bool quit;

		public static void AddScene(string name, Action build) => scenes.Add((name, build));
		public static string sceneName => scenes[loadedLevel].name;
		internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

		/// <summary>
		/// Destroys the scene's objects, builds the scene of that build index and runs its first
		/// frame, so that it is seen as a player first sees it.
		/// </summary>
		public static void Load(int level)
		{
			foreach (var g in objects.ToList())
				Object.Destroy(g);
			coroutines.Clear();
			loadedLevel = level;
			pendingLevel = -1;
			pendingAsync = null;
			scenes[level].build();
			Frame();
		}

		public static List<GameObject> Active() => objects.Where(g => g.activeInHierarchy).ToList();
		public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);

		/// <summary>Calls a message method, private or public, on each script of the object.</summary>
		public static int Send(GameObject target, string message, params object[] args) =>
			target.GetComponents<MonoBehaviour>().Count(script => Call(script, message, args));

		static bool Call(MonoBehaviour script, string message, params object[] args)
		{
			var method = script.GetType().GetMethod(message, flags);
			if (method == null)
				return false;
			try {
				method.Invoke(script, args);
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
			}
			return true;
		}

		internal static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message + e.StackTrace?.Split('\n')[0]);

		// Start goes to the scripts not started yet, the other messages to those started.
		static void Each(string message, bool starting = false)
		{
			foreach (var script in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				if (script.enabled && !script.destroyed && script.gameObject.activeInHierarchy && script.started != starting) {
					script.started = true;
					Call(script, message);
				}
		}

		/// <summary>One frame: Start, Update, coroutines, LateUpdate and OnGUI, then a pending load.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.now += Time.deltaTime;
			Each("Start", true);
			Each("Update");
			foreach (var c in coroutines.ToList())
				if (c.owner.destroyed || c.frame < frameCount && Time.now >= c.until - 1e-6 && !c.Step())
					coroutines.Remove(c);
			Each("LateUpdate");
			Each("OnGUI");
			if (pendingLevel < 0 && pendingAsync != null && pendingAsync.allowSceneActivation)
				pendingLevel = pendingAsync.level;
			if (pendingLevel >= 0)
				Load(pendingLevel);
			PlayerPrefs.Save();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Max(1, Math.Round(seconds / frameTime)); i++)
				Frame();
		}
	}
}
