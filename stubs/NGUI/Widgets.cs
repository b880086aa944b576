// Stand-in for the NGUI user-interface toolkit's widgets (global namespace): they hold their state
// (text, colour, alpha, slider value, anchors); layout and drawing are the renderer's, so the
// layout calls do nothing here.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public void Set(Transform target, float relative, float absolute)
		{
			this.target = target;
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}
	}

	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint();
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	/// <summary>Layout is the renderer's: nothing to do.</summary>
	public void ResetAndUpdateAnchors()
	{
	}
}

public class UIWidget : UIRect
{
	[SerializeField] Color mColor = Color.white;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = string.Empty;

	public string text
	{
		get { return mText; }
		set { mText = value ?? string.Empty; }
	}
}

public class UISprite : UIWidget
{
}

public class UIPanel : UIRect
{
	[SerializeField] float mAlpha = 1f;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp(value, 0, 1); }
	}
}

public class UIRoot : MonoBehaviour
{
	/// <summary>Pixels of the screen to one of the UI's; the renderer's figure, so it is set here.</summary>
	public float pixelSizeAdjustment = 1f;
}

public class UIGrid : MonoBehaviour
{
	public void Reposition()
	{
	}
}

public class UITable : MonoBehaviour
{
	public void Reposition()
	{
	}
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition()
	{
	}
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp(value, 0, 1); }
	}
}
