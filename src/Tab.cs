using UnityEngine;

/// <summary>
/// A tab that shows a "new" mark until it is tapped.
/// </summary>
public class Tab : MonoBehaviour
{
	public GameObject markPrefab;

	private UISprite mark;

	/// <summary>
	/// Returns the sprite of a new mark, for the caller to anchor, or null while one is shown.
	/// </summary>
	public UISprite MarkNew()
	{
		if(mark != null)
			return null;

		mark = NGUITools.AddChild(gameObject, markPrefab).GetComponent<UISprite>();
		return mark;
	}

	void OnClick()
	{
		if(mark != null)
		{
			Destroy(mark.gameObject);
			mark = null;
		}
	}
}
