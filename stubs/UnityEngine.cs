// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public class Material {}
	public class Component {
		public GameObject gameObject;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}
	public class MonoBehaviour : Component {}
	public class Renderer : Component { public Material material; }
	public class Animation : Component {
		public bool isPlaying;
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}
	public class GameObject {
		List<Component> components = new List<Component>();
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Unlike Unity, which by default logs an error when no component receives the message,
		/// this stub silently skips it. It also passes every argument instead of at most one.
		/// </summary>
		public void SendMessage (string methodName, params object[] args) {
			foreach(Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
		}
	}
	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
		public static void LogError (object message) => Log(message);
	}
	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Active.localUser;
		public static void LoadAchievements (Action<IAchievement[]> callback) => Active.LoadAchievements(callback);
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform { ILocalUser localUser { get; } void LoadAchievements (Action<IAchievement[]> callback); }
	public interface ILocalUser { bool authenticated { get; } void Authenticate (Action<bool> callback); }
	public interface IAchievement {}
	public interface IAchievementDescription {}
}
