// Plain stand-in for the Unity 4 engine's player loop: script messages, coroutines, scenes, cloning
// and the frame order, driven by the host (example/ or a test). Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The build's scene list, given by the host: name and the builder that makes its objects.
		public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
		public static bool QuitRequested;
		// Set by the host to print each script error's stack.
		public static bool Verbose;
		/// <summary>
		/// Every frame advances the clocks by this fixed 0.02 s, scaled by Time.timeScale, whatever
		/// the real frame took; in Unity, deltaTime follows the measured frame time.
		/// </summary>
		public const float FrameStep = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static int pendingLevel = -1, pendingFrame;
		static bool building;
		static float fixedAccum;
		static int frame;

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => g.inScene && !g.destroyed).ToList(); }
		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return objects.Where(g => g.inScene && !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
		}

		// Keeps a host-made object and its children out of the scene as a prefab: not updated, not found.
		public static GameObject Prefab(GameObject go)
		{
			go.inScene = false;
			foreach (Transform t in go.transform.children) Prefab(t.gameObject);
			return go;
		}

		public static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t;
				try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)); }
				catch (ReflectionTypeLoadException) { continue; }
				if (t != null) return t;
			}
			return null;
		}

		// ---- messages ----
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[key] = m;
		}

		// Calls a script's method by name, as a coroutine when it returns one; an error is printed and
		// the frame goes on, as in Unity.
		internal static object Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return null;
			object r = null;
			try { r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Report(e.InnerException, mb, name); return null; }
			if (r is IEnumerator && mb.gameObject.activeInHierarchy) StartCoroutine(mb, (IEnumerator)r, name);
			return r;
		}

		static void Report(Exception e, MonoBehaviour mb, string where)
		{
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message + " in " + mb.GetType().Name + "." + where + " on " + mb.gameObject.name);
			if (Verbose) Console.WriteLine(e.StackTrace);
		}

		// ---- lifecycle ----
		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (!building && mb.gameObject.inScene && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (building || !mb.gameObject.inScene || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (mb.enabled) Wake(mb);
			else Call(mb, "OnDisable", null);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (building || !go.inScene || was == go.activeInHierarchy) return;
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			Collect(go.transform, list);
			foreach (MonoBehaviour mb in list)
			{
				if (go.activeInHierarchy) Wake(mb);
				else
				{
					if (mb.enabled) Call(mb, "OnDisable", null);
					StopCoroutines(mb);
				}
			}
		}

		static void Collect(Transform t, List<MonoBehaviour> list)
		{
			if (!t.gameObject.selfActive) return;
			list.AddRange(t.gameObject.components.OfType<MonoBehaviour>());
			foreach (Transform c in t.children.ToList()) Collect(c, list);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.enabled && go == null && c.gameObject.activeInHierarchy && mb.awoken) Call(mb, "OnDisable", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (mb != null) { StopCoroutines(mb); if (mb.awoken) Call(mb, "OnDestroy", null); }
				return;
			}
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
			bool live = go.activeInHierarchy && go.inScene;
			foreach (Component c in go.components.ToList())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && live && mb.enabled && mb.awoken) Call(mb, "OnDisable", null);
				if (mb != null) { StopCoroutines(mb); if (mb.awoken) Call(mb, "OnDestroy", null); }
				c.destroyed = true;
			}
			go.destroyed = true;
			if (go.transform.parentRef != null) go.transform.parentRef.children.Remove(go.transform);
			objects.Remove(go);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			Coroutine co = new Coroutine { owner = owner, methodName = name };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)mb) co.done = true;
		}

		static void Step(Coroutine co)
		{
			co.resumeAt = float.MaxValue;
			co.atEndOfFrame = false;
			co.waitingFor = null;
			co.waitingOp = null;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e, co.owner, co.methodName ?? "coroutine"); co.done = true; return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				if (y is Coroutine) { if (((Coroutine)y).done) continue; co.waitingFor = (Coroutine)y; return; }
				if (y is WaitForSeconds) { co.resumeAt = Time.time + ((WaitForSeconds)y).seconds; return; }
				if (y is WaitForEndOfFrame) { co.atEndOfFrame = true; return; }
				if (y is AsyncOperation) { co.waitingOp = (AsyncOperation)y; return; }
				co.startedFrame = frame;
				co.resumeAt = float.MinValue;
				return;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				bool ready = endOfFrame ? co.atEndOfFrame
					: !co.atEndOfFrame && (co.waitingFor != null ? co.waitingFor.done
						: co.waitingOp != null ? co.waitingOp.isDone
						: co.resumeAt == float.MinValue ? co.startedFrame < frame : co.resumeAt <= Time.time);
				if (ready) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- cloning ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool was = building;
			building = true;
			GameObject copy = CloneTree(src, null, map);
			building = was;
			copy.name = src.name + "(Clone)";
			copy.transform.localScale = src.transform.localScale;
			copy.transform.position = position ?? src.transform.position;
			copy.transform.rotation = rotation ?? src.transform.rotation;
			foreach (KeyValuePair<object, object> pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) Remap((Component)pair.Value, map);
			if (!building) Awaken(copy);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer, selfActive = src.selfActive };
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null)
			{
				g.transform.parentRef = parent;
				parent.children.Add(g.transform);
			}
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Skip(1))
			{
				Component n = c.CloneComponent();
				n.gameObjectRef = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		// Fields that point inside the cloned hierarchy are pointed at the clones, as Unity does.
		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "gameObjectRef") continue;
					object v = f.GetValue(c);
					object m;
					if (v is Object && map.TryGetValue(v, out m)) f.SetValue(c, m);
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) != null && map.TryGetValue(a.GetValue(i), out m)) a.SetValue(m, i);
						f.SetValue(c, a);
					}
				}
		}

		static void Awaken(GameObject root)
		{
			if (!root.inScene || !root.activeInHierarchy) return;
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			Collect(root.transform, list);
			foreach (MonoBehaviour mb in list) if (!mb.destroyed && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		// ---- scenes ----
		// An async load lands a frame later, so scripts enabled with it still start in the old scene.
		internal static void RequestLoad(int index, int frames = 0) { pendingLevel = index; pendingFrame = frame + frames; }

		public static void LoadNow(int index)
		{
			pendingLevel = -1;
			foreach (GameObject g in objects.Where(g => g.transform.parentRef == null && !g.keep).ToList()) DestroyNow(g);
			objects.RemoveAll(g => g.destroyed || !g.inScene);
			// Delayed destroys still pending, such as Destroy(obj, t) on an object kept across the
			// load, are dropped here; in Unity they still run when their time comes.
			destroyQueue.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes[index].Key;
			Console.WriteLine("scene: " + index + " " + Scenes[index].Key);
			int first = objects.Count;
			building = true;
			try { Scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject g in objects.Skip(first).Where(g => g.transform.parentRef == null).ToList()) Awaken(g);
		}

		// One frame of the player loop, in Unity's order.
		public static void Frame()
		{
			frame++;
			Time.frameCount = frame;
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			// This stub advances realtimeSinceStartup by the same fixed step on every frame,
			// unlike Unity, where it follows the wall clock and ignores timeScale.
			Time.realtimeSinceStartup += FrameStep;
			Input.BeginFrame();

			foreach (MonoBehaviour mb in Live<MonoBehaviour>())
				if (mb.enabled && !mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start", null);
				}

			fixedAccum += Time.deltaTime;
			while (Time.timeScale > 0 && fixedAccum >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccum -= Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}

			foreach (Animation a in Live<Animation>()) a.Advance(Time.deltaTime);
			foreach (AudioSource a in Live<AudioSource>()) a.Advance(Time.deltaTime);
			Each("Update");
			foreach (Animation a in Live<Animation>()) a.Sample();
			RunCoroutines(false);
			Each("LateUpdate");
			GUI.RunFrame();
			RunCoroutines(true);

			foreach (KeyValuePair<Object, float> d in destroyQueue.ToList())
				if (d.Value <= Time.time + 1e-5f)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			if (pendingLevel >= 0 && frame >= pendingFrame) LoadNow(pendingLevel);
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in Live<MonoBehaviour>())
				if (mb.enabled && mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message, null);
		}

		internal static List<MonoBehaviour> GuiScripts()
		{
			return Live<MonoBehaviour>().Where(mb => mb.enabled && !mb.destroyed && Method(mb.GetType(), "OnGUI") != null).ToList();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// In this stub, any operation counts as finished as soon as it is made, so a coroutine
		/// that yields it resumes on the next frame; in Unity, isDone stays false while the load
		/// runs.
		/// </summary>
		public bool isDone { get { return true; } }
		/// <summary>
		/// This stub always reports 1, unlike Unity, where progress rises from 0 while the
		/// operation runs.
		/// </summary>
		public float progress { get { return 1; } }
	}
}
