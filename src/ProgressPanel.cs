/*
 * Shows a stack of progress bars for items named in "ChangeProgress" events. Each event finds or
 * creates the item's view, chains the view's bottom anchor to the previous view and the
 * background's top anchor to the newest view, updates text and percent, and makes the panel
 * opaque. After Delay seconds without events, Update fades the panel and destroys all views.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Life;

public class ProgressPanel : MonoBehaviour
{
    public UITable table;
	public ProgressView prefab;
	public UISprite background;
	public Transform anchorTo;
	private UIPanel panel;
    private float timeElapsed;

    public float Delay = 1;

    private List<ProgressView> allViews = new List<ProgressView>();

    // Use this for initialization
    void Start ()
    {
		panel = GetComponent<UIPanel> ();
        Observer.AddListener("ChangeProgress", Listener);

    }

	public void Listener(string name, object p1, object p2, object p3, Observer.func f)
	{
		var item = ItemWorkpieces.GetItemByID (p1 as string);
		if (item == null || item.ItemType == Item.Type.none) {
			return;
		}
		// Views are matched by their displayed localized name, so items whose localized names are
		// equal share one view.
		var view = allViews.Find (v => v.GetText () == LanguageManager.GetString (item.ID));
		if (view == null) {
			view = NGUITools.AddChild(gameObject, prefab.gameObject).GetComponent<ProgressView>();
			allViews.Add (view);
			var widget = view.GetComponent<UIWidget>();
			// The first view anchors to anchorTo. Each later view sits 15 units above the top edge
			// of the view created before it.
			if (allViews.Count <= 1) {
				widget.bottomAnchor.target = anchorTo;
			} else {
				widget.bottomAnchor.target = allViews [allViews.Count - 2].transform;
                widget.bottomAnchor.relative = 1;
			}
			widget.bottomAnchor.absolute = 15;
			widget.ResetAndUpdateAnchors ();

			background.topAnchor.target = allViews [allViews.Count - 1].transform;
            background.topAnchor.relative = 1;
            background.topAnchor.absolute = 5;
            background.ResetAndUpdateAnchors ();
		}
        view.SetText(LanguageManager.GetString(item.ID));
        view.SetPercent(item.Progress);
        // Restarts the idle timer, so every event delays the fade.
        timeElapsed = 0;
        panel.alpha = 1;
    }
	
	// Update is called once per frame
	void Update (){
        timeElapsed += Time.deltaTime;
        if (timeElapsed >= Delay)
        {
            if (panel.alpha > 0 || allViews.Count > 0)
            {
                panel.alpha = Mathf.Lerp(panel.alpha, 0, Time.deltaTime * 4f);
                if (panel.alpha < 0.01f)
                {
                    panel.alpha = 0;
                    foreach (var view in allViews)
                    {
                        // Destroy is deferred to the end of the frame, so detaching first removes
                        // the view from the hierarchy at once.
                        view.transform.parent = null;
                        Destroy(view.gameObject);
                    }
                    allViews.Clear();
                }
            }
        }

	}

}
