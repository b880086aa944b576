// Stand-in only, not a Unity API: the engine's frame loop that calls the scripts' messages.
// One frame is 1/30 s of game time: Start for components not yet started (in the order they were
// added), FixedUpdate every 0.02 s with the physics step, Update, coroutines, the calls deferred to
// this frame, LateUpdate, OnGUI, then the pending destroys. An exception thrown from a message is
// logged and the loop goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float FrameTime = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		/// <summary>Calls that a stand-in defers to the next frame, such as an ad that ends loading.</summary>
		internal static readonly List<Action> nextFrame = new List<Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static long frames;
		static long fixedSteps;
		internal static bool inFixedStep;

		/// <summary>Set by Application.Quit: the loop runs no more frames.</summary>
		public static bool Quitted { get; internal set; }

		public static float GameTime
		{
			get { return frames * FrameTime; }
		}

		/// <summary>Runs frames until that much game time has passed, or the application quits.</summary>
		public static void Run(float seconds)
		{
			long end = frames + (long)Math.Round(seconds / FrameTime);
			while (frames < end && !Quitted) Frame();
		}

		public static void Frame()
		{
			for (int i = 0; i < components.Count; i++)
			{
				Component c = components[i];
				if (!c.started && c.awoken && Running(c))
				{
					c.started = true;
					Send(c, "Start");
				}
			}

			frames++;
			// Fifty fixed steps a second: 5 for every 3 frames.
			long target = frames * 5 / 3;
			while (fixedSteps < target)
			{
				fixedSteps++;
				inFixedStep = true;
				Broadcast("FixedUpdate");
				foreach (Rigidbody2D body in components.FindAll(c => c is Rigidbody2D && Running(c)))
					body.Step(Time.fixedDeltaTime);
				inFixedStep = false;
			}

			Broadcast("Update");
			foreach (Coroutine routine in coroutines.ToArray())
			{
				if (!routine.Waiting && !routine.Step()) coroutines.Remove(routine);
			}
			Action[] calls = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action call in calls) call();
			Broadcast("LateUpdate");
			Broadcast("OnGUI");

			Object[] destroys = pendingDestroy.ToArray();
			pendingDestroy.Clear();
			foreach (Object o in destroys) Object.DestroyImmediate(o);
		}

		static bool Running(Component c)
		{
			return !c.destroyed && c.IsEnabled && c.gameObject.activeInHierarchy;
		}

		static void Broadcast(string message)
		{
			foreach (Component c in components.ToArray())
				if (c.started && Running(c)) Send(c, message);
		}

		/// <summary>Calls the component's method of that name, if it has one, as Unity sends a message.</summary>
		internal static void Send(Component target, string message, params object[] args)
		{
			MethodInfo method = Find(target.GetType(), message, args.Length);
			if (method == null) return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		static MethodInfo Find(Type type, string message, int argCount)
		{
			string key = type.FullName + "." + message + "/" + argCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name == message && (count == argCount || count == 0))
					{
						found = m;
						if (count == argCount) break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Sends the message to every live component, as Unity does on quitting.</summary>
		internal static void SendToAll(string message)
		{
			foreach (Component c in components.ToArray()) Send(c, message);
		}

		/// <summary>Removes every object at once, with no messages, so that the next scene starts fresh.</summary>
		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
			}
			objects.Clear();
			components.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			nextFrame.Clear();
			frames = 0;
			fixedSteps = 0;
			Quitted = false;
			Application.logCallback = null;
		}
	}
}
