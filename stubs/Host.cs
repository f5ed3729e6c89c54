// Stand-in for the Unity engine: the frame loop, scene loading, Instantiate and Destroy, and the
// driver with which the host program (the example and the tests) plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Every frame advances Time.time and Time.deltaTime by exactly this much, unlike Unity,
		/// where both follow real elapsed time.
		/// </summary>
		public const float FrameTime = 0.02f;

		// Every line Debug.Log wrote since the last Reset.
		public static readonly List<string> Log = new List<string>();

		class Scene { public int index; public string name; public Action build; }
		class Timed { public MonoBehaviour owner; public IEnumerator routine; public string method; public float at; public int frame; }

		static readonly List<GameObject> sObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> sPendingAwake = new List<MonoBehaviour>();
		static readonly List<Timed> sTimed = new List<Timed>();
		static readonly List<Object> sDestroy = new List<Object>();
		static readonly List<Scene> sScenes = new List<Scene>();
		static readonly Dictionary<string, Object> sResources = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
		internal static readonly HashSet<KeyCode> sKeysUp = new HashSet<KeyCode>();
		static GameObject sMouseTarget;
		static string[] sMouseMessages;
		static int sDefer, sFrame, sPendingLevel = -1;

		// Destroys every object and forgets scenes, resources, saved prefs, requests and time.
		public static void Reset()
		{
			DestroyAll();
			sObjects.Clear(); sPendingAwake.Clear(); sTimed.Clear(); sDestroy.Clear(); sScenes.Clear();
			sResources.Clear(); sKeysUp.Clear(); Log.Clear();
			sMouseTarget = null;
			PlayerPrefs.sValues.Clear();
			sFrame = 0; sPendingLevel = -1;
			Time.time = 0; Time.deltaTime = 0;
			Application.loadedLevel = 0;
			AudioListener.volume = 1;
			Input.mousePosition = new Vector3(0, 0, 0);
			ExternalInterfaceHandler.Instance = new ExternalInterfaceHandler();
		}

		// A scene is not a file here: its build function creates its objects. It replaces any scene
		// registered at that build index.
		public static void AddScene(int index, string name, Action build)
		{
			sScenes.RemoveAll(s => s.index == index);
			sScenes.Add(new Scene { index = index, name = name, build = build });
		}

		public static void AddResource(string name, Object resource)
		{
			sResources[name] = resource;
		}

		// Objects made by build are kept out of the scene: no messages, not found by Find.
		public static GameObject Prefab(Func<GameObject> build)
		{
			int firstObject = sObjects.Count, firstPending = sPendingAwake.Count;
			sDefer++;
			GameObject root;
			try { root = build(); } finally { sDefer--; }
			for(int i = firstObject; i < sObjects.Count; i++)
				sObjects[i].mInScene = false;
			sObjects.RemoveRange(firstObject, sObjects.Count - firstObject);
			sPendingAwake.RemoveRange(firstPending, sPendingAwake.Count - firstPending);
			return root;
		}

		public static void RunFrames(int count)
		{
			for(int i = 0; i < count; i++)
				Frame();
		}

		public static void RunSeconds(float seconds)
		{
			RunFrames((int)Math.Ceiling(seconds / FrameTime));
		}

		public static void ReleaseKey(KeyCode key)
		{
			sKeysUp.Add(key);
			Frame();
		}

		// A press and release on the object, as on a GUI element under the pointer.
		public static void Tap(GameObject target)
		{
			// Press, release and click all arrive in one frame, with no check of what lies under
			// the pointer. In Unity, by contrast, a tap's press and release fall in separate
			// frames.
			MouseFrame(target, Input.mousePosition.x, "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton");
		}

		// Press at fromX, move to toX over the given frames, release (pixels, Screen.width wide).
		public static void Drag(GameObject target, float fromX, float toX, int frames)
		{
			MouseFrame(target, fromX, "OnMouseDown");
			for(int i = 1; i <= frames; i++)
				MouseFrame(target, fromX + (toX - fromX) * i / frames, "OnMouseDrag");
			MouseFrame(target, toX, "OnMouseUp");
		}

		// A frame whose input sends the messages to the target, with the pointer at x.
		static void MouseFrame(GameObject target, float x, params string[] messages)
		{
			Input.mousePosition = new Vector3(x, Screen.height / 2, 0);
			sMouseTarget = target;
			sMouseMessages = messages;
			Frame();
		}

		static void Frame()
		{
			Time.deltaTime = FrameTime;
			if(sMouseTarget != null)
				foreach(string message in sMouseMessages)
					foreach(Component c in sMouseTarget.mComponents.ToArray())
						if(c is MonoBehaviour && Live((MonoBehaviour)c))
							Send((MonoBehaviour)c, message);
			sMouseTarget = null;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject g in sObjects.ToArray())
				foreach(Component c in g.mComponents)
					if(c is MonoBehaviour)
						behaviours.Add((MonoBehaviour)c);
			foreach(MonoBehaviour b in behaviours)
				if(Live(b) && !b.mStarted)
				{
					b.mStarted = true;
					Send(b, "Start");
				}
			foreach(MonoBehaviour b in behaviours)
				if(Live(b) && b.mStarted)
					Send(b, "Update");
			foreach(Timed t in sTimed.ToArray())
			{
				if(t.owner == null)
					sTimed.Remove(t);
				else if(sFrame > t.frame && Time.time >= t.at)
				{
					if(t.routine != null)
						Step(t);
					else
					{
						sTimed.Remove(t);
						Send(t.owner, t.method);
					}
				}
			}
			foreach(Object obj in sDestroy.ToArray())
				DestroyNow(obj);
			sDestroy.Clear();
			if(sPendingLevel >= 0)
			{
				int level = sPendingLevel;
				sPendingLevel = -1;
				DestroyAll();
				Application.loadedLevel = level;
				sDefer++;
				try { sScenes.Find(s => s.index == level).build(); } finally { sDefer--; }
				AwakePending();
			}
			sKeysUp.Clear();
			sFrame++;
			Time.time += FrameTime;
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.mDestroyed && b.mAwoken && b.enabled && b.gameObject.mInScene && b.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// A message declared as IEnumerator, such as a coroutine Start, only builds its iterator
		/// here and runs none of its body, unlike Unity, which runs it as a coroutine.
		/// StartCoroutine below steps the returned iterator itself.
		/// </summary>
		static object Send(MonoBehaviour target, string message)
		{
			MethodInfo method = FindMethod(target.GetType(), message);
			if(method == null)
				return null;
			try
			{
				return method.Invoke(target, null);
			}
			catch(TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		// Message methods are found by name whatever their access, the most derived first.
		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if(!sMethods.TryGetValue(key, out method))
			{
				for(Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				sMethods[key] = method;
			}
			return method;
		}

		internal static void Created(GameObject g)
		{
			sObjects.Add(g);
		}

		internal static void Added(MonoBehaviour b)
		{
			if(sDefer > 0)
				sPendingAwake.Add(b);
			else
				TryAwake(b);
		}

		static void TryAwake(MonoBehaviour b)
		{
			if(b.mAwoken || b.mDestroyed || !b.gameObject.mInScene || !b.gameObject.activeInHierarchy)
				return;
			b.mAwoken = true;
			Send(b, "Awake");
		}

		static void AwakePending()
		{
			MonoBehaviour[] pending = sPendingAwake.ToArray();
			sPendingAwake.Clear();
			foreach(MonoBehaviour b in pending)
				TryAwake(b);
		}

		internal static void AwakeTree(GameObject g)
		{
			if(sDefer > 0)
				return;
			foreach(MonoBehaviour b in g.transform.GetComponentsInChildren<MonoBehaviour>())
				TryAwake(b);
		}

		internal static GameObject Find(string name)
		{
			foreach(GameObject g in sObjects)
				if(!g.mDestroyed && g.activeInHierarchy && g.name == name)
					return g;
			return null;
		}

		internal static Object LoadResource(string name)
		{
			Object resource;
			sResources.TryGetValue(name, out resource);
			return resource;
		}

		internal static void LoadLevel(int index, string name)
		{
			Scene scene = sScenes.Find(s => name == null ? s.index == index : s.name == name);
			if(scene == null)
				Debug.Log("Level " + (name ?? index.ToString()) + " couldn't be loaded: it is not registered");
			else
				sPendingLevel = scene.index;
		}

		internal static void StartCoroutine(MonoBehaviour owner, string method)
		{
			Timed t = new Timed { owner = owner, routine = (IEnumerator)Send(owner, method) };
			sTimed.Add(t);
			Step(t);
		}

		static void Step(Timed t)
		{
			if(!t.routine.MoveNext())
			{
				sTimed.Remove(t);
				return;
			}
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.at = wait == null ? 0 : Time.time + wait.mSeconds;
			t.frame = sFrame;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			sTimed.Add(new Timed { owner = owner, method = method, at = Time.time + delay, frame = sFrame });
		}

		internal static void QueueDestroy(Object obj)
		{
			sDestroy.Add(obj);
		}

		static void DestroyAll()
		{
			foreach(GameObject g in sObjects.ToArray())
				DestroyNow(g);
		}

		static void DestroyNow(Object obj)
		{
			if(obj.mDestroyed)
				return;
			GameObject g = obj as GameObject;
			if(g == null)
			{
				Component c = (Component)obj;
				c.gameObject.mComponents.Remove(c);
				Destroyed(c);
				return;
			}
			foreach(Transform child in g.transform.mChildren.ToArray())
				DestroyNow(child.gameObject);
			foreach(Component c in g.mComponents)
				Destroyed(c);
			g.mDestroyed = true;
			g.transform.parent = null;
			sObjects.Remove(g);
		}

		static void Destroyed(Component c)
		{
			if(c is MonoBehaviour && ((MonoBehaviour)c).mAwoken)
				Send((MonoBehaviour)c, "OnDestroy");
			c.mDestroyed = true;
		}

		// A copy of the object with its children and components; references inside the original
		// point at their copies, and arrays are copied, as the engine's serialization does.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy;
			sDefer++;
			try
			{
				copy = CopyTree(original, null, map);
				foreach(KeyValuePair<Object, Object> pair in map)
					if(pair.Key is Component)
						CopyFields(pair.Key, pair.Value, map);
				copy.name = original.name + "(Clone)";
			}
			finally { sDefer--; }
			AwakePending();
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.mActive = original.activeSelf;
			map[original] = copy;
			map[original.transform] = copy.transform;
			if(parent != null)
			{
				copy.transform.mParent = parent;
				parent.mChildren.Add(copy.transform);
			}
			for(int i = 1; i < original.mComponents.Count; i++)
				map[original.mComponents[i]] = copy.AddComponent(original.mComponents[i].GetType());
			foreach(Transform child in original.transform.mChildren)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for(Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if(!f.IsDefined(typeof(NonSerializedAttribute), false) && !typeof(Delegate).IsAssignableFrom(f.FieldType))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object obj = value as Object;
			Object copy;
			if((object)obj != null && map.TryGetValue(obj, out copy))
				return copy;
			Array array = value as Array;
			if(array == null)
				return value;
			// Array.Clone is shallow, so elements that are neither engine objects nor arrays are
			// shared with the original, such as the CountryStatus entries of
			// TournamentControll._currentCountry. Unity instead gives the copy its own instances
			// of serializable classes.
			Array copied = (Array)array.Clone();
			for(int i = 0; i < copied.Length; i++)
				copied.SetValue(Remap(copied.GetValue(i), map), i);
			return copied;
		}
	}
}
