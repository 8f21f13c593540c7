// Stand-in for Unity 4.x's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): a plain replacement written for this project, not Unity's code. Only the
// members that the game's scripts and the player call.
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

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// This stub destroys at once, while Unity waits until the end of the current frame. After
		/// this call the object already compares equal to null and has left Engine's list.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) Engine.Destroy(go);
			else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); Engine.KillRoutines(c); }
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b && !Engine.loading && activeInHierarchy) Engine.Wake(b);
			return c;
		}

		/// <summary>Calls the method on every script of this object that has it, if the object is active.</summary>
		public bool SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return false;
			bool found = false;
			// Returns whether any component had the method. Unity's SendMessage returns nothing
			// and, by default, logs an error when no component has the method.
			foreach (Component c in components.ToList())
				found |= Engine.Call(c, methodName, value);
			return found;
		}

		public static GameObject Find(string name)
		{
			return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	/// <summary>World position, scale and rotation. A child keeps its world position when parented and follows its parent's moves.</summary>
	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// World position is the parent's position plus the local offset. Unlike Unity, the
			// parent's rotation and scale are ignored.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform == null || parentTransform.destroyed ? null : parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}

		public void Rotate(float x, float y, float z)
		{
			eulerAngles = new Vector3((eulerAngles.x + x + 360) % 360, (eulerAngles.y + y + 360) % 360, (eulerAngles.z + z + 360) % 360);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awake, onEnabled, started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the named coroutine up to its first yield now; the engine resumes it each frame after Update.</summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, null));
		}
	}
}
