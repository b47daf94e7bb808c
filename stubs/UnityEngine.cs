// A stand-in for the Unity engine: only what the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public class Object
	{
		public string name;
		internal bool kept;

		/// <summary>
		/// Only a null check here; Unity's operator also returns false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static void DontDestroyOnLoad(Object o) => o.kept = true;

		public static T FindObjectOfType<T>() => Engine.Scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		internal List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			Engine.Scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public void SendMessage(string method, object value)
		{
			foreach (var component in components)
			{
				Engine.Call(component, method, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<(float due, string method, IEnumerator routine)> timers = new();

		public void Invoke(string method, float time) => timers.Add((Time.time + time, method, null));

		public void CancelInvoke(string method) => timers.RemoveAll(t => t.method == method);

		public void StartCoroutine(string method) => Resume((IEnumerator)Engine.Call(this, method));

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				// Any yield other than WaitForSeconds throws here, while Unity also accepts null
				// to wait one frame.
				timers.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, null, routine));
			}
		}

		internal void RunTimers()
		{
			foreach (var t in timers.Where(t => t.due <= Time.time).ToList())
			{
				timers.Remove(t);
				if (t.routine == null)
				{
					Engine.Call(this, t.method);
				}
				else
				{
					Resume(t.routine);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float timeScale = 1, time;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.Key == key;

		/// <summary>
		/// True in the same frame as GetKeyDown here, unlike Unity, where it reports the key's
		/// release.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) => Engine.Key == key;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Engine.Scene.RemoveAll(g => !g.kept);
		}

		public static void OpenURL(string url) => Console.WriteLine("Open " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Engine
	{
		public static List<GameObject> Scene = new();
		public static KeyCode? Key;

		public static void Frame(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			foreach (var behaviour in Scene.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
				behaviour.RunTimers();
			}
			Key = null;
		}

		internal static object Call(object target, string method, object value = null)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(target, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
