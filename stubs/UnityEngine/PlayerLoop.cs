// Stand-in for Unity's player loop: object registry, Awake/OnEnable/Start/Update order, coroutines, Invoke, deferred Destroy, scene loads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Stand-in only: what the engine does between the game's calls. The player (play/) and the tests drive it:
	/// RegisterScene, LoadScene, Frame.
	/// </summary>
	public static class PlayerLoop
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static List<Action> nextFrame = new List<Action>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static string pendingScene;
		static bool buildingScene;
		static readonly List<MonoBehaviour> awaitingAwake = new List<MonoBehaviour>();
		internal static bool creatingAsset;

		/// <summary>Every Debug line since the last Reset.</summary>
		public static readonly List<string> Logged = new List<string>();

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float at, repeat;
		}

		/// <summary>Forgets every object, timer and scene builder; the next data folder is used for saved state.</summary>
		public static void Reset(string dataFolder = null)
		{
			foreach (GameObject go in objects.ToArray())
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			nextFrame.Clear();
			sceneBuilders.Clear();
			awaitingAwake.Clear();
			pendingScene = null;
			Logged.Clear();
			Time.Reset();
			Screen.Reset();
			if (dataFolder != null) Application.SetDataFolder(dataFolder);
			PlayerPrefs.Reload();
			SceneManagement.SceneManager.activeSceneName = "";
			// The service stand-ins keep state of their own.
			PlayFab.PlayFabClientAPI.ForgetState();
			ExitGames.Client.Photon.ChatServer.Reset();
			Purchasing.StandInStore.PayNextPurchase = false;
			Networking.NetworkServer.Reset();
			Networking.Match.NetworkMatch.Reset();
		}

		public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }

		/// <summary>Runs the action at the start of the next frame (answers of the service stand-ins).</summary>
		public static void RunNextFrame(Action action) { nextFrame.Add(action); }

		/// <summary>Makes a prefab: an object outside every scene that only Instantiate copies.</summary>
		public static GameObject Prefab(string name, params Type[] components)
		{
			creatingAsset = true;
			try { return new GameObject(name, components); }
			finally { creatingAsset = false; }
		}

		internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(o => !o.destroyed && !o.IsAsset).ToArray(); }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void ComponentAdded(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (buildingScene) awaitingAwake.Add(mb);
				else if (c.gameObject.activeInHierarchy) Activate(mb);
			}
		}

		static void Activate(MonoBehaviour mb)
		{
			if (mb.destroyed || mb.gameObject == null) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Messages.Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnEnable", null);
		}

		internal static void HierarchyActivationChanged(GameObject go, bool nowActive)
		{
			if (go.IsAsset || buildingScene) return;
			foreach (GameObject g in go.SelfAndDescendants(true).ToArray())
			{
				if (!g.activeSelf) continue;
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (nowActive) Activate(mb);
					else if (mb.awoken)
					{
						if (mb.enabled) Messages.Call(mb, "OnDisable", null);
						mb.StopAllCoroutines();
					}
				}
			}
		}

		/// <summary>Runs Awake and OnEnable for objects made while a scene or a clone was being put together.</summary>
		internal static void AwakeAll(IEnumerable<GameObject> made)
		{
			foreach (GameObject g in made.ToArray())
				if (g.activeInHierarchy)
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray()) Activate(mb);
		}

		internal static bool SuspendAwake(bool suspend)
		{
			bool was = buildingScene;
			buildingScene = suspend;
			return was;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (!destroyQueue.Any(d => ReferenceEquals(d.obj, obj))) destroyQueue.Add((obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				bool wasActive = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray()) DestroyComponent(c, wasActive);
				go.transform.Detach();
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool wasActive)
		{
			if (c is MonoBehaviour mb && mb.awoken)
			{
				if (wasActive && mb.enabled) Messages.Call(mb, "OnDisable", null);
				mb.StopAllCoroutines();
				Messages.Call(mb, "OnDestroy", null);
			}
			invokes.RemoveAll(i => ReferenceEquals(i.target, c));
			c.destroyed = true;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, at = Time.time + delay, repeat = repeat });
		}
		internal static void CancelInvokes(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
		}

		/// <summary>Loads the scene at the end of this frame, as SceneManager.LoadScene does.</summary>
		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Unloads every object but those kept with DontDestroyOnLoad and builds the named scene now.</summary>
		public static void LoadScene(string name)
		{
			if (!sceneBuilders.TryGetValue(name, out Action builder)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			foreach (GameObject go in LiveObjects().Where(g => g.transform.parent == null && g.sceneName != SceneManagement.SceneManager.DontDestroyOnLoadScene).ToArray())
				DestroyNow(go);
			SceneManagement.SceneManager.activeSceneName = name;
			Debug.Log("Loaded scene " + name);
			int first = objects.Count;
			bool was = SuspendAwake(true);
			try { builder(); }
			finally { SuspendAwake(was); }
			List<GameObject> made = objects.Skip(first).ToList();
			AwakeAll(made);
			foreach (MonoBehaviour mb in awaitingAwake.ToArray()) if (!mb.awoken && mb.gameObject.activeInHierarchy) Activate(mb);
			awaitingAwake.Clear();
		}

		/// <summary>One frame: answers, Start, Update, coroutines, Invoke, destroys, scene load.</summary>
		public static void Frame(float deltaTime)
		{
			Time.Advance(deltaTime);
			List<Action> actions = nextFrame;
			nextFrame = new List<Action>();
			foreach (Action a in actions)
			{
				try { a(); }
				catch (Exception e) { Debug.LogException(e); }
			}

			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour mb in behaviours)
			{
				if (mb.started || !Runs(mb)) continue;
				mb.started = true;
				Messages.Call(mb, "Start", null);
			}
			// Only Start and Update are sent by this loop; it never sends FixedUpdate or
			// LateUpdate, which Unity also calls.
			foreach (MonoBehaviour mb in behaviours) if (mb.started && Runs(mb)) Messages.Call(mb, "Update", null);

			foreach (Coroutine co in behaviours.SelectMany(b => b.coroutines).ToArray())
				if (!co.done && co.Ready) co.Step();

			foreach (Invocation inv in invokes.ToArray())
			{
				int calls = 0;
				while (invokes.Contains(inv) && inv.at <= Time.time && calls++ < 10)
				{
					if (inv.repeat > 0f) inv.at += inv.repeat;
					else invokes.Remove(inv);
					if (inv.target.destroyed) { invokes.Remove(inv); break; }
					if (!Messages.Call(inv.target, inv.method, null))
						Debug.LogError("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
				}
			}

			for (int guard = 0; guard < 100; guard++)
			{
				var due = destroyQueue.Where(d => d.at <= Time.time).ToList();
				if (due.Count == 0) break;
				foreach (var d in due) { destroyQueue.Remove(d); DestroyNow(d.obj); }
			}

			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				LoadScene(scene);
			}
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			return LiveObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Runs frames of the given length until the time has passed.</summary>
		public static void Run(float seconds, float frame = 1f / 30f)
		{
			for (float t = 0f; t < seconds; t += frame) Frame(frame);
		}
	}
}
