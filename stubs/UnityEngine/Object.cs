// Stand-in for the UnityEngine game engine: objects, game objects, components, the transform hierarchy and coroutines.
// It renders nothing; it lets the game's scripts run as the engine would run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object {

		public string name;
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>
		/// A destroyed object is false, and equals null.
		/// </summary>
		public static implicit operator bool (Object o) {
			return (object)o != null && o.alive;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		/// <summary>
		/// Compares references only, so a destroyed object's Equals(null) is false in this stub,
		/// while the engine's Equals treats a destroyed object as equal to null, as its == does.
		/// </summary>
		public override bool Equals (object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode () {
			return RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>
		/// Gives the bare name, where the engine's ToString adds the type in brackets after it.
		/// </summary>
		public override string ToString () {
			return name;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate(original, position, rotation);
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.kept = true;
		}

		internal Object Copy () {
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		internal bool inScene;

		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
			Engine.Activated(this);
		}

		/// <summary>
		/// Sets this object and every descendant.
		/// </summary>
		public void SetActiveRecursively (bool state) {
			foreach (GameObject go in Hierarchy()) go.active = state;
			Engine.Activated(this);
		}

		internal List<GameObject> Hierarchy () {
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.children) all.AddRange(child.gameObject.Hierarchy());
			return all;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) if (c is T && c) return (T)c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component {
			return components.FindAll(c => c is T && c).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type componentType) {
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public void SendMessage (string methodName) {
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			if (!Engine.Send(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches the whole name exactly, while the engine reads a name containing '/' as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.Active()) if (go.name == name) return go;
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that is not defined just finds nothing in this stub, unlike the engine, which
		/// throws for an undefined tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Active().FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object {

		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		internal override bool alive { get { return !destroyed && gameObject; } }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Begin(routine, null);
		}

		public Coroutine StartCoroutine (string methodName) {
			return Begin((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null), methodName);
		}

		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in coroutines) if (c.name == methodName) c.done = true;
		}

		/// <summary>
		/// Runs the routine up to its first yield at once.
		/// </summary>
		Coroutine Begin (IEnumerator routine, string name) {
			Coroutine c = new Coroutine { routine = routine, name = name };
			coroutines.Add(c);
			c.Step();
			return c;
		}
	}

	public class YieldInstruction {
	}

	public sealed class WaitForSeconds : YieldInstruction {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction {

		internal IEnumerator routine;
		internal string name;
		internal bool done;
		internal int frame;
		internal double resumeAt;

		/// <summary>
		/// Runs to the next yield; a WaitForSeconds holds it for that much scaled time, anything else for a frame.
		/// </summary>
		internal void Step () {
			try {
				done = done || !routine.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e);
				done = true;
			}
			frame = Engine.frameCount;
			WaitForSeconds wait = done ? null : routine.Current as WaitForSeconds;
			resumeAt = Engine.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public enum Space { World, Self }

	public sealed class Transform : Component {

		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		internal Transform () {
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			// Keeps only the world position; the engine also keeps world rotation and scale, while
			// here localRotation stays as it was, so the world rotation changes.
			set {
				Vector3 world = position;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Children move with their parent.
		/// </summary>
		public Vector3 position {
			// Adds localPosition to the parent's position without turning it by the parent's
			// rotation, which the engine does first, so a child of a rotated parent sits elsewhere
			// there.
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		public Quaternion rotation {
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			if (relativeTo == Space.Self) localRotation = localRotation * turn;
			else rotation = turn * rotation;
		}

		/// <summary>
		/// Turns about an axis through its own position; the angle is in radians.
		/// </summary>
		public void RotateAround (Vector3 axis, float angle) {
			rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
		}
	}
}
