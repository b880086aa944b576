// Stand-in for the Unity engine's Transform (UnityEngine): the parent and child tree, and a
// position and scale that nothing renders.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting it moves the object with its children; null detaches it.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform == value) return;
				gameObject.ChangeHierarchy(() => SetParentQuiet(value));
			}
		}

		internal void SetParentQuiet(Transform value)
		{
			if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
			parentTransform = value;
			if (!ReferenceEquals(value, null)) value.children.Add(this);
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>The direct child of that name, or null.</summary>
		public Transform Find(string childName)
		{
			return children.Find(c => c.name == childName);
		}

		public Transform FindChild(string childName)
		{
			return Find(childName);
		}

		public void SetSiblingIndex(int index)
		{
			if (ReferenceEquals(parentTransform, null)) return;
			List<Transform> siblings = parentTransform.children;
			siblings.Remove(this);
			siblings.Insert(System.Math.Min(System.Math.Max(index, 0), siblings.Count), this);
		}

		/// <summary>Walks the live child list by index, as Unity's enumerator does.</summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < children.Count; i++) yield return children[i];
		}
	}
}
