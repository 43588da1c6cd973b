// Stand-in for the Unity engine: what src/ and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI {
}

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float d = Distance(current, target);
			return d <= maxDistanceDelta ? target : current - (current - target) * (maxDistanceDelta / d);
		}
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Quaternion {
		public Vector3 forward;
	}

	public class GameObject {
		static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;
		public GameObject() { transform = AddComponent<Transform>(); all.Add(this); }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.gameObject = this; components.Add(c); return c; }
		public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
		public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.tag == tag);
		/// <summary>
		/// A message that no component defines is skipped silently here, while Unity by default
		/// logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components)
				if (!(c is Transform)) { Component k = (Component)c.MemberwiseClone(); k.gameObject = copy; copy.components.Add(k); }
			return copy;
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 forward => rotation.forward;
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 target) => rotation.forward = (target - position) * (1 / Vector3.Distance(target, position));
	}

	public class Animator : Component {
		public string state;
		public void Play(string stateName) => state = stateName;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public static class Time {
		/// <summary>
		/// A writable field here, so the host and tests can fix the frame length; in Unity
		/// deltaTime is read-only and set by the engine.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor {
		public static bool visible = true;
		public static CursorLockMode lockState;
	}
}
