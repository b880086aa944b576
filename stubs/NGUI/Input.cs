// Stand-in for the NGUI user-interface toolkit's input (global namespace): buttons, toggles,
// their callbacks, NGUITools and the tap that NGUI's camera delivers.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[SerializeField] Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray())
			if (d.callback != null) d.callback();
	}
}

public class UIButton : MonoBehaviour
{
	[SerializeField] bool mIsEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set { mIsEnabled = value; }
	}

	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();

	/// <summary>The toggle whose onChange runs now.</summary>
	public static UIToggle current;

	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mIsActive;

	public bool value
	{
		get { return mIsActive; }
		set { Set(value); }
	}

	void Awake()
	{
		list.Add(this);
	}

	void OnDestroy()
	{
		list.Remove(this);
	}

	void Start()
	{
		if (startsActive && !mIsActive) Set(true);
		else mIsActive = startsActive;
	}

	/// <summary>Switching one on switches the others of its group off; each change runs onChange.</summary>
	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			list.RemoveAll(t => t == null);
			foreach (UIToggle other in list.ToArray())
				if (other != this && other.group == group && other.mIsActive) other.Set(false);
		}
		mIsActive = state;
		UIToggle previous = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = previous;
	}

	/// <summary>A tap switches it on, or flips it where it has no group.</summary>
	void OnClick()
	{
		if (enabled) value = group == 0 ? !mIsActive : true;
	}
}

public static class NGUITools
{
	/// <summary>An active copy of the prefab, named like it, under parent.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
		go.transform.parent = parent.transform;
		go.SetActive(true);
		return go;
	}

	public static void DestroyImmediate(Object obj)
	{
		Object.DestroyImmediate(obj);
	}
}

public static class UICamera
{
	/// <summary>
	/// A tap on the object, as the camera delivers it: nothing when its button is not enabled,
	/// else OnPress(true), OnPress(false) and OnClick.
	/// </summary>
	public static void Tap(GameObject go)
	{
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled) return;
		go.SendMessage("OnPress", true);
		go.SendMessage("OnPress", false);
		go.SendMessage("OnClick");
	}
}
