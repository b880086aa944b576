// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour (UnityEngine): the
// lifecycle messages (Awake, OnEnable, Start, OnDisable) and coroutines as the scripts rely on them.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		internal void Attach(GameObject go)
		{
			owner = go;
			go.components.Add(this);
			EngineLoop.components.Add(this);
		}

		internal virtual bool IsEnabled
		{
			get { return true; }
		}

		internal void OnBecameActive()
		{
			if (destroyed) return;
			if (!awoken)
			{
				awoken = true;
				EngineLoop.Send(this, "Awake");
			}
			if (IsEnabled) EngineLoop.Send(this, "OnEnable");
		}

		internal void OnBecameInactive()
		{
			if (awoken && IsEnabled) EngineLoop.Send(this, "OnDisable");
		}

		internal void DestroyComponent()
		{
			if (destroyed) return;
			if (gameObject.activeInHierarchy && !(this is Transform)) OnBecameInactive();
			if (awoken) EngineLoop.Send(this, "OnDestroy");
			destroyed = true;
			EngineLoop.components.Remove(this);
			if (!(this is Transform)) gameObject.components.Remove(this);
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return owner.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				bool running = gameObject != null && gameObject.activeInHierarchy;
				if (running && !value) OnBecameInactive();
				isEnabled = value;
				if (running && value) OnBecameActive();
			}
		}

		internal override bool IsEnabled
		{
			get { return isEnabled; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield at once; the loop resumes it each frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			if (c.Step()) EngineLoop.coroutines.Add(c);
			return c;
		}
	}

	public sealed class Coroutine
	{
		readonly MonoBehaviour owner;
		readonly IEnumerator routine;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Waiting
		{
			get
			{
				// Only an unfinished WWW holds the routine back; any other yielded value resumes
				// it on the next frame, unlike Unity's yield instructions such as WaitForSeconds.
				WWW www = routine.Current as WWW;
				return www != null && !www.isDone;
			}
		}

		/// <summary>Advances the routine; false once it has ended, thrown or lost its owner.</summary>
		internal bool Step()
		{
			// Only a destroyed owner ends the routine here; Unity also stops coroutines when the
			// owner's object is deactivated.
			if (!owner) return false;
			try
			{
				return routine.MoveNext();
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
				return false;
			}
		}
	}
}
