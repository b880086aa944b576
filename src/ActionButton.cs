using UnityEngine;
using System.Globalization;

/// <summary>
/// One button of the actions list; a tap does its action and then refreshes the game.
/// </summary>
public class ActionButton : MonoBehaviour
{
	public Life.Action action;

	private GameObject mark;

	public void SetText(string text)
	{
		UILabel lbl = transform.FindChild("Text").GetComponent<UILabel>();
		lbl.text = text;
	}

	/// <summary>
	/// Shows the money the action costs or pays; nothing when it is 0.
	/// </summary>
	public void SetMoney(float money)
	{
		UILabel lbl = transform.FindChild("Money").GetComponent<UILabel>();
		lbl.text = money != 0 ? money.ToString("+$#,#.#;-$#,#.#", CultureInfo.InvariantCulture) : string.Empty;
	}

	public void Disable(bool disable)
	{
		GetComponent<UIButton>().isEnabled = !disable;
	}

	public void MarkNew()
	{
		if(mark == null)
			mark = NGUITools.AddChild(gameObject, ActionController.Instance.NewActionsMarkPrefab);
	}

	void OnClick()
	{
		if(mark != null)
		{
			Destroy(mark);
			mark = null;
		}

		action.OnDo();
		GameController.Instance.OnTurn();
	}
}
