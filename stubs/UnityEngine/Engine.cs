// Stand-in for the Unity engine (UnityEngine): the frame, script messages, Invoke and scenes, and
// the host's side of them (register and load scenes, run frames, set the pointer, seed Random,
// start afresh). A frame: pending Starts, FixedUpdate, the physics step, Update, invokes that fell
// due, tweens, OnGUI, then a level load asked for during the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1 / 60f;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int loaded = -1;
		internal static int? pending;
		static bool building;

		class Pending { public MonoBehaviour target; public string method; public double due; public float rate; }
		static List<Pending> invokes = new List<Pending>();

		/// <summary>Registers a scene builder, in build order.</summary>
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Loads a scene now: the old scene's objects go with their invokes and tweens, the builder runs, Awake follows.</summary>
		public static void Load(string name)
		{
			Application.LoadLevel(name);
			Load();
		}

		static void Load()
		{
			int index = pending.Value;
			pending = null;
			if (index < 0 || index >= scenes.Count) { Debug.Log("No scene " + index); return; }
			objects.Clear();
			invokes.Clear();
			iTween.Clear();
			loaded = index;
			building = true;
			scenes[index].Value();
			building = false;
			foreach (GameObject g in objects.ToArray()) AwakeUnder(g);
		}

		public static IEnumerable<GameObject> Objects() { return objects.ToArray(); }

		/// <summary>The pointer's position and whether button 0 is held, for the next frame.</summary>
		public static void Pointer(float x, float y, bool held)
		{
			nextPosition = new Vector3(x, y, 0);
			nextHeld = held;
		}
		static Vector3 nextPosition;
		static bool nextHeld;

		public static void Seed(int seed) { Random.generator = new System.Random(seed); }

		/// <summary>Starts afresh, as a new launch of the game: every static of the game, its stand-ins and the engine takes the value it had at the first start; scenes must be registered again.</summary>
		public static void Fresh()
		{
			if (firstValues == null)
			{
				Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
				foreach (Type type in typeof(Engine).Assembly.GetTypes())
					if (!type.IsGenericTypeDefinition)
						foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
							if (!field.IsLiteral && !field.IsInitOnly && field.Name != "firstValues") values[field] = field.GetValue(null);
				firstValues = values;
			}
			foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			{
				if (first.Value is IList) ((IList)first.Value).Clear();
				if (first.Value is IDictionary) ((IDictionary)first.Value).Clear();
				first.Key.SetValue(null, first.Value);
			}
		}
		static Dictionary<FieldInfo, object> firstValues;

		public static void Frame()
		{
			Input.wasHeld = Input.held;
			Input.held = nextHeld;
			Input.mousePosition = nextPosition;
			Time.deltaTime = Step * Time.timeScale;
			Time.now += Time.deltaTime;

			foreach (MonoBehaviour script in Scripts())
				if (!script.started && Live(script)) { script.started = true; Call(script, "Start", null); }
			Each("FixedUpdate");
			Physics.Step();
			Each("Update");
			foreach (Pending call in invokes.ToArray())
			{
				if (call.due > Time.now + 1e-6 || !invokes.Contains(call) || !Live(call.target)) continue;
				if (call.rate >= 0) call.due += call.rate; else invokes.Remove(call);
				Call(call.target, call.method, null);
			}
			iTween.Step();
			GUI.labels.Clear();
			Each("OnGUI");
			if (pending != null) Load();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour script in Scripts())
				if (Live(script)) Call(script, message, null);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Live(MonoBehaviour script) { return script.enabled && script.gameObject.activeInHierarchy && objects.Contains(script.gameObject); }

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
		{
			invokes.Add(new Pending { target = target, method = method, due = Time.now + time, rate = rate });
		}

		/// <summary>Awake, once, for the scripts of this object and those under it that are now active.</summary>
		internal static void AwakeUnder(GameObject top)
		{
			if (building) return;
			foreach (GameObject g in objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform;
				while (t != null && t != top.transform) t = t.parent;
				if (t == null) continue;
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour script = c as MonoBehaviour;
					if (script != null && !script.awoken) { script.awoken = true; Call(script, "Awake", null); }
				}
			}
		}

		/// <summary>Sends a message to every script on the object.</summary>
		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour) Call((MonoBehaviour)c, message, argument);
		}

		static void Call(MonoBehaviour script, string message, object argument)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try { method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument }); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + message + ": " + e.InnerException.Message); }
		}
	}
}
