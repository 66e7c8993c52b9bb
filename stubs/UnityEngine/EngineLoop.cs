// Stand-in for the Unity engine's player loop: the objects of the running scene, the frame loop that calls
// the MonoBehaviour messages, Invoke and coroutines, end-of-frame destruction, cloning (Instantiate), blank
// placeholder prefabs, and scenes loaded by name from what the host program registered for that name.
// The host (the start, or a test) registers scenes with RegisterScene and drives it with Frame / RunFrames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>Seconds of game time that one frame lasts (before Time.timeScale).</summary>
		public static float frameStep = 1f / 30f;
		/// <summary>Whether a frame waits for the wall clock to catch up with game time (as a device would).</summary>
		public static bool pace;
		/// <summary>The names of the scenes loaded so far, in order.</summary>
		public static readonly List<string> scenesLoaded = new List<string>();

		static readonly List<GameObject> sceneObjects = new List<GameObject>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingScene;
		static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		internal static bool buildingAsset;
		static int suspendAwake;

		class InvokeEntry { public MonoBehaviour target; public string method; public float due; public float repeat; }

		/// <summary>Registers what builds the scene of that name when it is loaded.</summary>
		public static void RegisterScene(string name, Action build) { sceneBuilders[name] = build; }

		/// <summary>Loads the scene now (as the frame after Application.LoadLevel would).</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in sceneObjects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) DestroyNow(go);
			Application.loadedLevelName = name;
			// Application.loadedLevel becomes the position of this load in scenesLoaded, so the
			// first load gives 0 and the next gives 1 even when the same scene repeats, whereas
			// Unity gives the scene's index in the build settings.
			Application.loadedLevel = scenesLoaded.Count;
			scenesLoaded.Add(name);
			Action build;
			try {
				if (sceneBuilders.TryGetValue(name, out build)) build();
				else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			} catch (Exception e) {
				Debug.LogException(e);
			}
			foreach (MonoBehaviour mb in Behaviours(false))
				if (mb.awoken && !mb.destroyed) Call(mb, "OnLevelWasLoaded", Application.loadedLevel);
		}
		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Runs one frame: a pending scene load, Start, Update, Invoke, coroutines, LateUpdate, end of frame.</summary>
		public static void Frame()
		{
			if (pendingScene != null) LoadScene(pendingScene);
			if (pace) {
				double wait = Time.unscaledTime - clock.Elapsed.TotalSeconds;
				if (wait > 0) System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
			}
			Time.Advance(frameStep);
			foreach (MonoBehaviour mb in Behaviours(false)) {
				if (mb.started || !mb.isActiveAndEnabled || mb.destroyed) continue;
				mb.started = true;
				Send(mb, "Start");
			}
			foreach (MonoBehaviour mb in Behaviours(false))
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, "Update");
			foreach (InvokeEntry e in invokes.ToList()) {
				if (e.due > Time.time || !invokes.Contains(e)) continue;
				if (e.repeat < 0f) invokes.Remove(e); else e.due += Math.Max(e.repeat, 0.0001f);
				if (!e.target.destroyed) Call(e.target, e.method, null);
			}
			foreach (Coroutine c in coroutines.ToList())
				if (!c.atEndOfFrame && c.Ready()) Step(c);
			foreach (MonoBehaviour mb in Behaviours(false))
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, "LateUpdate");
			foreach (Coroutine c in coroutines.ToList())
				if (c.atEndOfFrame) { c.atEndOfFrame = false; Step(c); }
			foreach (var d in destroyQueue.ToList()) {
				if (d.Value > Time.time) continue;
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames until the condition holds or the count is reached; returns whether it held.</summary>
		public static bool RunFrames(int count, Func<bool> until = null)
		{
			for (int i = 0; i < count; i++) {
				if (until != null && until()) return true;
				Frame();
			}
			return until != null && until();
		}

		/// <summary>Destroys every object, forgets the scenes loaded and restarts the clock.</summary>
		public static void Reset()
		{
			foreach (GameObject go in sceneObjects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
			sceneObjects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); prefabs.Clear(); Resources.assets.Clear();
			scenesLoaded.Clear(); pendingScene = null;
			Application.loadedLevelName = "";
			Time.Restart();
			clock.Restart();
		}

		internal static void Register(GameObject go) { if (!go.isAsset) sceneObjects.Add(go); }
		internal static IEnumerable<GameObject> SceneObjects() { return sceneObjects.Where(g => !g.destroyed).ToList(); }
		static List<MonoBehaviour> Behaviours(bool includeInactive)
		{
			return sceneObjects.Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
		internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? (o as Component)?.gameObject; }

		// ---- messages ----

		internal static void Awaken(MonoBehaviour mb)
		{
			if (mb.awoken || suspendAwake > 0 || mb.gameObject.isAsset) return;
			mb.awoken = true;
			Send(mb, "Awake");
			if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Send(mb, "OnEnable");
		}

		internal static void ActivationChanged(Transform t, List<GameObject> activeBefore)
		{
			if (t.gameObject.isAsset) return;
			foreach (GameObject go in t.SelfAndDescendants().Select(d => d.gameObject).ToList()) {
				bool was = activeBefore.Contains(go), now = go.activeInHierarchy;
				if (was == now) continue;
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) {
					if (now) {
						if (!mb.awoken) Awaken(mb);
						else if (mb.enabled) Send(mb, "OnEnable");
					} else if (mb.awoken && mb.enabled) {
						Send(mb, "OnDisable");
						// Coroutines are stopped here only for behaviours that are awake and
						// enabled, whereas Unity stops a behaviour's coroutines whenever its game
						// object is deactivated, whether the behaviour is enabled or not.
						StopCoroutines(mb, c => true);
					}
				}
			}
		}

		static MethodInfo FindMethod(Type type, string name, bool withArgument)
		{
			string key = type.FullName + ":" + name + ":" + withArgument;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= (withArgument ? 1 : 0))
					.OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
			return methods[key] = found;
		}

		/// <summary>Calls a message with no argument; a message that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, false);
			if (m == null) return;
			object result = Invoke(mb, m, null);
			if (result is IEnumerator routine) StartCoroutine(mb, routine, name);
		}

		internal static bool Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, true);
			if (m == null) return false;
			object result = Invoke(mb, m, value);
			if (result is IEnumerator routine) StartCoroutine(mb, routine, name);
			return true;
		}

		internal static object CallForResult(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, true);
			return m == null ? null : Invoke(mb, m, value);
		}

		static object Invoke(MonoBehaviour mb, MethodInfo m, object value)
		{
			try {
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			} catch (ArgumentException e) {
				Debug.LogException(e);
			}
			return null;
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { target = mb, method = method, due = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string method) { invokes.RemoveAll(e => e.target == (object)mb && (method == null || e.method == method)); }
		internal static bool IsInvoking(MonoBehaviour mb, string method) { return invokes.Any(e => e.target == (object)mb && (method == null || e.method == method)); }

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(mb, routine, methodName);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == (object)mb && which(c)).ToList()) {
				c.done = true;
				coroutines.Remove(c);
			}
		}

		static void Step(Coroutine c)
		{
			while (!c.done) {
				IEnumerator top = c.stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					moved = false;
					c.stack.Clear();
				}
				if (c.done) return;
				if (!moved) {
					if (c.stack.Count > 0) c.stack.Pop();
					if (c.stack.Count == 0) { c.done = true; coroutines.Remove(c); return; }
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested && !(current is YieldInstruction)) { c.stack.Push(nested); continue; }
				c.Wait(current);
				return;
			}
		}

		// ---- destruction ----

		internal static void Destroy(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go) {
				var all = go.transform.SelfAndDescendants().Select(t => t.gameObject).ToList();
				foreach (GameObject g in all)
					if (g.activeInHierarchy)
						foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
							if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
				foreach (GameObject g in all)
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
						if (mb.awoken) Send(mb, "OnDestroy");
				foreach (GameObject g in all) {
					foreach (Component c in g.components) Forget(c);
					g.destroyed = true;
					sceneObjects.Remove(g);
				}
				go.transform.parentTransform?.children.Remove(go.transform);
				go.transform.parentTransform = null;
			} else if (obj is Component c && !(c is Transform)) {
				if (c is MonoBehaviour mb) {
					if (mb.awoken && mb.isActiveAndEnabled) Send(mb, "OnDisable");
					if (mb.awoken) Send(mb, "OnDestroy");
				}
				c.gameObject?.components.Remove(c);
				Forget(c);
			} else if (!(obj is Transform)) {
				obj.destroyed = true;
			}
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); }
		}

		// ---- cloning ----

		internal static Object Instantiate(Object original, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = GameObjectOf(original);
			if (source == null) {
				Object copy = original.ShallowCopy();
				copy.destroyed = false;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			bool wasBuildingAsset = buildingAsset;
			buildingAsset = false;
			suspendAwake++;
			GameObject clone;
			try {
				clone = CloneTree(source, parent, map);
				clone.name = source.name + "(Clone)";
				foreach (var pair in map)
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			} finally {
				suspendAwake--;
				buildingAsset = wasBuildingAsset;
			}
			foreach (Transform t in clone.transform.SelfAndDescendants().ToList())
				if (t.gameObject.activeInHierarchy)
					foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Awaken(mb);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { layer = source.layer, tag = source.tag };
			if (!source.activeSelf) go.SetActive(false);
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					Component copy = go.AddComponent(c.GetType());
					if (c is Behaviour b) ((Behaviour)copy).SetEnabledQuietly(b.enabled);
					map[c] = copy;
				}
			foreach (Transform child in source.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>
		/// Copies what the engine would serialize (public and [SerializeField] fields of serializable types);
		/// references into the cloned tree point at the clones. Other fields keep what the new script set.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType())) {
				object value = f.GetValue(from);
				if (value == null || Copy(ref value, map, 0)) f.SetValue(to, value);
			}
		}

		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static bool Copy(ref object value, Dictionary<Object, Object> map, int depth)
		{
			Type type = value.GetType();
			if (value is Object o) value = map.TryGetValue(o, out Object mapped) ? mapped : o;
			else if (type.IsValueType || value is string) return true;
			else if (value is Array array) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					object e = copy.GetValue(i);
					if (e != null && !e.GetType().IsValueType && Copy(ref e, map, depth + 1)) copy.SetValue(e, i);
				}
				value = copy;
			} else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				var copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) {
					object e = item;
					copy.Add(e == null || Copy(ref e, map, depth + 1) ? e : null);
				}
				value = copy;
			} else if (type.IsDefined(typeof(SerializableAttribute), false) && !(type.Namespace ?? "").StartsWith("System") && depth < 7) {
				object copy = memberwiseClone.Invoke(value, null);
				foreach (FieldInfo f in SerializedFields(type)) {
					object v = f.GetValue(copy);
					if (v != null && Copy(ref v, map, depth + 1)) f.SetValue(copy, v);
				}
				value = copy;
			} else return false;
			return true;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
						&& !typeof(Delegate).IsAssignableFrom(f.FieldType))
						yield return f;
		}

		// ---- placeholders for assets that are not in the sources ----

		/// <summary>The prefab built from its view file, else a blank one named like the path's last part, carrying the MonoBehaviour of that name if one exists.</summary>
		internal static GameObject Prefab(string path, Type wanted)
		{
			string key = path + ":" + wanted.FullName;
			if (prefabs.TryGetValue(key, out Object cached) && cached != null) return (GameObject)cached;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			Type type = typeof(Component).IsAssignableFrom(wanted) && wanted != typeof(Component) && !wanted.IsAbstract
				? wanted : FindType(name, typeof(MonoBehaviour)) ?? global::SkeletonAnimation.PlaceholderType(path);
			bool wasBuildingAsset = buildingAsset;
			buildingAsset = true;
			try {
				string view = Views.Find(path) ?? Views.Find(type?.Name);
				GameObject go = view != null ? Views.Build(view) : Placeholder(name, type);
				prefabs[key] = go;
				return go;
			} finally {
				buildingAsset = wasBuildingAsset;
			}
		}

		/// <summary>
		/// Makes a live object (under the parent, or a root) from the view of the component's class, else carrying the component, its null public and
		/// [SerializeField] fields of component types filled with blank objects two levels deep (an empty
		/// array of components gets one blank element); Awake runs
		/// once all is in place.
		/// </summary>
		public static Component CreatePlaceholder(string name, Type componentType, Transform parent = null)
		{
			suspendAwake++;
			GameObject go;
			try {
				string view = Views.Find(componentType.Name);
				go = view != null ? Views.Build(view) : Placeholder(name, componentType);
				if (parent != null) go.transform.SetParent(parent, false);
			} finally {
				suspendAwake--;
			}
			foreach (Transform t in go.transform.SelfAndDescendants().ToList())
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (t.gameObject.activeInHierarchy) Awaken(mb);
			return go.GetComponent(componentType);
		}

		static GameObject Placeholder(string name, Type type)
		{
			var go = new GameObject(name);
			if (type != null && type != typeof(Transform)) FillPlaceholder(go.AddComponent(type), 1);
			return go;
		}

		internal static void FillPlaceholder(Component c, int depth, ICollection<string> leftOut = null)
		{
			FillFields(c, c.transform, depth, leftOut);
		}

		static void FillFields(object c, Transform parent, int depth, ICollection<string> leftOut = null)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType())) {
				if (leftOut != null && leftOut.Contains(f.Name)) continue;
				object held = f.GetValue(c);
				if (held != null && !(held is Object) && held.GetType().IsClass && held.GetType().IsDefined(typeof(SerializableAttribute), false) && !(held.GetType().Namespace ?? "").StartsWith("System")) {
					// A [Serializable] part (a dialog's character) gets blank parts for its own fields too.
					FillFields(held, parent, depth);
					continue;
				}
				Type element = f.FieldType.IsArray ? f.FieldType.GetElementType() : null;
				if (element != null && typeof(Component).IsAssignableFrom(element) && !element.IsAbstract && f.GetValue(c) is Array { Length: 0 }) {
					// A list of parts that the prefab holds (pages, frames...) gets one blank part.
					var part = new GameObject(f.Name);
					part.transform.SetParent(parent, false);
					Array one = Array.CreateInstance(element, 1);
					Component blank = element == typeof(Transform) ? part.transform : part.AddComponent(element);
					one.SetValue(blank, 0);
					f.SetValue(c, one);
					if (!(blank is Transform) && depth < 2) FillPlaceholder(blank, depth + 1);
					continue;
				}
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(AnimationClip)) {
					// A clip that the prefab leaves out is blank too.
					f.SetValue(c, new AnimationClip { name = f.Name });
					continue;
				}
				bool isGameObject = f.FieldType == typeof(GameObject);
				if (!isGameObject && (!typeof(Component).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract)) continue;
				string view = isGameObject ? null : Views.Find(f.FieldType.Name);
				if (view != null) {
					// A part of a class that has a view is built from it.
					GameObject built = Views.Build(view);
					built.name = f.Name;
					built.transform.SetParent(parent, false);
					f.SetValue(c, built.GetComponent(f.FieldType));
					continue;
				}
				var child = new GameObject(f.Name);
				child.transform.SetParent(parent, false);
				Component value = isGameObject ? null : f.FieldType == typeof(Transform) ? child.transform : child.AddComponent(f.FieldType);
				f.SetValue(c, isGameObject ? (object)child : value);
				if (value is Animation anim) anim.blank = true;
				if (value != null && !(value is Transform) && depth < 2) FillPlaceholder(value, depth + 1);
			}
		}

		/// <summary>
		/// What the engine's serializer leaves in a new script: no null string, array, List or [Serializable]
		/// class in its public and [SerializeField] fields.
		/// </summary>
		internal static void SetSerializedDefaults(object target, int depth)
		{
			foreach (FieldInfo f in SerializedFields(target.GetType())) {
				if (f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				object value = null;
				if (t == typeof(string)) value = "";
				else if (t.IsArray && t.GetArrayRank() == 1) value = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
				else if (depth < 7 && t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
					&& !(t.Namespace ?? "").StartsWith("System") && t.GetConstructor(Type.EmptyTypes) != null) {
					value = Activator.CreateInstance(t);
					SetSerializedDefaults(value, depth + 1);
				}
				if (value != null) f.SetValue(target, value);
			}
		}

		static Type[] allTypes;
		internal static Type FindType(string name, Type baseType)
		{
			if (allTypes == null)
				allTypes = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => {
					try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
				}).Where(t => typeof(Object).IsAssignableFrom(t)).ToArray();
			var candidates = allTypes.Where(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition).ToList();
			return candidates.FirstOrDefault(t => t.Name == name)
				?? candidates.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
