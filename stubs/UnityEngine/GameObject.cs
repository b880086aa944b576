// Stand-in for the Unity engine's GameObject (UnityEngine): components, active state and messages
// as the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			EngineLoop.objects.Add(this);
			Transform t = new Transform();
			t.Attach(this);
		}

		/// <summary>The first object of that name that is active in the hierarchy, or null.</summary>
		public static GameObject Find(string name)
		{
			return EngineLoop.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return active && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// The state changes for the whole subtree first; then each component whose state changed
		/// gets Awake (once) and OnEnable, or OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value) return;
			ChangeHierarchy(() => active = value);
		}

		/// <summary>With wake set, the components already active get their Awake and OnEnable too.</summary>
		internal void ChangeHierarchy(System.Action change, bool wake = false)
		{
			List<GameObject> tree = new List<GameObject>();
			Collect(tree);
			List<bool> before = tree.ConvertAll(g => g.activeInHierarchy);
			change();
			for (int i = 0; i < tree.Count; i++)
			{
				bool now = tree[i].activeInHierarchy;
				if (now == before[i] && !(wake && now)) continue;
				foreach (Component c in tree[i].components.ToArray())
				{
					if (now) c.OnBecameActive();
					else c.OnBecameInactive();
				}
			}
		}

		internal void Collect(List<GameObject> tree)
		{
			tree.Add(this);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Collect(tree);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			if (activeInHierarchy) c.OnBecameActive();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			List<GameObject> tree = new List<GameObject>();
			Collect(tree);
			foreach (GameObject g in tree)
			{
				if (!includeInactive && !g.activeInHierarchy) continue;
				foreach (Component c in g.components)
					if (!c.destroyed && c is T) found.Add((T)(object)c);
			}
			return found.ToArray();
		}

		/// <summary>Calls the method of that name on every component of this object that has it.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray()) EngineLoop.Send(c, methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray()) EngineLoop.Send(c, methodName, value);
		}

		internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.SetParentQuiet(parent);
			for (int i = 1; i < components.Count; i++)
			{
				Component c = (Component)Activator.CreateInstance(components[i].GetType(), true);
				c.Attach(copy);
				map[components[i]] = c;
			}
			foreach (Transform child in transform.children) child.gameObject.CopyTree(copy.transform, map);
			return copy;
		}

		internal void DestroyTree()
		{
			if (destroyed) return;
			if (activeInHierarchy) SetActive(false);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
			transform.SetParentQuiet(null);
			foreach (Component c in components.ToArray()) c.DestroyComponent();
			destroyed = true;
			EngineLoop.objects.Remove(this);
		}
	}
}
