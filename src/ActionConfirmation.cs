/*
 * Shows a yes/no confirmation panel when an Observer "NeedConfirmation" message arrives, and fades
 * the panel and the shared Dimmer in and out each frame. Listener stores the callback and texts
 * and sets the flag. Yes or No clears the flag, and Update then fades out and resets everything.
 */
using UnityEngine;

public class ActionConfirmation : MonoBehaviour 
{
	public UILabel text;
	public UILabel description;

	private UIPanel panel;

	private Observer.func doFunc;

	private bool NeedConfirmation;

	// Use this for initialization
	void Start () 
	{
		Observer.AddListener("NeedConfirmation", Listener);
		panel = GetComponent<UIPanel>();
		panel.alpha = 0.0f;
		NeedConfirmation = false;
		text.text = string.Empty;
		description.text = string.Empty;
		doFunc = null;
	}

	public void Listener(string name, object p1, object p2, object p3, Observer.func f)
	{
		doFunc = f;
		text.text = Life.LanguageManager.GetString(p1 as string);
		description.text = Life.LanguageManager.GetString(p2 as string);
		NeedConfirmation = true;
		Dimmer.EnableCollider(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Fades out while anything from the last request is still shown. Once alpha drops below
		// 0.03 it snaps to zero, releases the Dimmer and clears the callback and texts, which ends
		// this branch.
		if (!NeedConfirmation && (doFunc != null || text.text != string.Empty))
		{
			if (panel.alpha >= 0.03f)
			{
				panel.alpha = Mathf.Lerp(panel.alpha, 0.0f, Time.deltaTime * 10.0f);
				Dimmer.SetValue(panel.alpha);
			}
			else
			{
				panel.alpha = 0.0f;
				Dimmer.SetValue(0.0f);
				Dimmer.EnableCollider(false);
				doFunc = null;
				text.text = string.Empty;
				description.text = string.Empty;
			}
		}
		else if (NeedConfirmation && panel.alpha < 0.95f)
		{
			// The lerp factor of deltaTime*10 moves alpha about a sixth of the remaining gap each
			// frame at 60 fps.
			panel.alpha = Mathf.Lerp(panel.alpha, 0.95f, Time.deltaTime * 10.0f);
			Dimmer.SetValue(panel.alpha);
		}
	}

	public void Yes()
	{
		if (doFunc != null)
		{
			doFunc();
		}

		NeedConfirmation = false;
	}

	public void No()
	{
		NeedConfirmation = false;
	}



}
