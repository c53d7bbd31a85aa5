// Plain stand-in for the part of the Unity engine that this project calls; Unity itself is not here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static List<Component> live = new List<Component>();

		//the newest live component of that type on an active object
		public static Object FindObjectOfType(Type type)
		{
			return live.LastOrDefault(c => type.IsInstanceOfType(c) && c.gameObject.activeSelf);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			live.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		//calls the method of that name, private ones too, on each script of this object
		public void SendMessage(string methodName)
		{
			foreach (var c in gameObject.components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class AudioClip : Object { }
	public class GUISkin : Object { }
	public struct Vector3 { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		//the keys that the host says were released this frame
		public static List<KeyCode> released = new List<KeyCode>();

		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static float GetFloat(string key) { return prefs.GetValueOrDefault(key) as float? ?? 0; }
		public static int GetInt(string key) { return prefs.GetValueOrDefault(key) as int? ?? 0; }
		public static string GetString(string key) { return prefs.GetValueOrDefault(key) as string ?? ""; }
		//kept in memory only
		public static void Save() { }
	}

	public static class Application
	{
		//scenes are not written and there is no browser: both are only recorded
		public static string loadedLevelName;
		public static string openedURL;
		public static event Action quitting;

		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void OpenURL(string url) { openedURL = url; }
		public static void Quit() { quitting?.Invoke(); }
	}

	public struct NetworkPlayer
	{
		public string ipAddress;
	}

	public static class Network
	{
		//this machine's IPv4 address on an interface that is up and not loopback, else 0.0.0.0
		public static NetworkPlayer player = new NetworkPlayer
		{
			ipAddress = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
				.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? "0.0.0.0"
		};
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
