// Stand-in for the Unity engine (UnityEngine): the object model. Not Unity's code; only the members
// the game's scripts call, doing the work the engine would. Host.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] string mName = "";
		[NonSerialized] internal bool mDestroyed;

		public virtual string name { get { return mName; } set { mName = value; } }

		/// <summary>
		/// Anything that is neither a Component nor a GameObject, such as a Texture2D or a
		/// Material, fails the cast and throws here, unlike Unity, which can copy any Object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Component component = original as Component;
			if(component == null)
				return Host.Clone((GameObject)original);
			GameObject copy = Host.Clone(component.gameObject);
			return copy.mComponents[component.gameObject.mComponents.IndexOf(component)];
		}

		public static void Destroy(Object obj)
		{
			Host.QueueDestroy(obj);
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.mDestroyed;
			bool bNull = (object)b == null || b.mDestroyed;
			if(aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject.transform; } }
		public Renderer renderer { get { return mGameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return mGameObject.GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return mGameObject.GetComponent<GUITexture>(); } }
		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }

		// Active objects only, this one included, as the engine's default.
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : class
		{
			if(!t.gameObject.activeInHierarchy)
				return;
			foreach(Component c in t.gameObject.mComponents)
				if(c is T)
					found.Add(c as T);
			foreach(Transform child in t.mChildren.ToArray())
				Collect(child, found);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool mAwoken, mStarted;

		public void StartCoroutine(string methodName)
		{
			Host.StartCoroutine(this, methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Host.Invoke(this, methodName, time);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> mComponents = new List<Component>();
		[NonSerialized] internal bool mInScene = true;
		[NonSerialized] internal bool mActive = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.Created(this);
		}

		public Transform transform { get { return (Transform)mComponents[0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeSelf { get { return mActive; } }

		public bool activeInHierarchy
		{
			get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.mGameObject = this;
			mComponents.Add(component);
			if(component is MonoBehaviour)
				Host.Added((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach(Component c in mComponents)
				if(c is T)
					return c as T;
			return null;
		}

		public void SetActive(bool value)
		{
			mActive = value;
			if(value)
				Host.AwakeTree(this);
		}

		public static GameObject Find(string name)
		{
			return Host.Find(name);
		}
	}

	public class Transform : Component
	{
		[NonSerialized] internal Transform mParent;
		[NonSerialized] internal List<Transform> mChildren = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Only the parent's position is added, and parent rotation and scale are ignored,
			// unlike Unity's Transform.
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		// Keeps the world position, as the engine does.
		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 world = position;
				if(mParent != null)
					mParent.mChildren.Remove(this);
				mParent = value;
				if(value != null)
					value.mChildren.Add(this);
				position = world;
			}
		}
	}
}
