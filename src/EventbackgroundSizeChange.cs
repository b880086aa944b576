/*
 * Moves the top edge of a background sprite down by the banner height while a banner ad is shown.
 * The offset is recomputed when the banner state, the screen orientation or the root's pixel size
 * adjustment changes.
 */
using UnityEngine;
using System;

public class EventbackgroundSizeChange : MonoBehaviour 
{
	// UIRoot for change size of background (getting multi)
	public UIRoot root;

	private bool banner = false;

	UISprite sprt;
	ScreenOrientation orient;

	private int defaultSize = 0;

	private float multi = 1.0f;

	// Use this for initialization
	void Start () 
	{
		sprt = GetComponent<UISprite>();
		orient = Screen.orientation;

		defaultSize = sprt.topAnchor.absolute;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(banner != AdController.Instance.IsBanner() || orient != Screen.orientation || multi != root.pixelSizeAdjustment)
		{
			
			banner = AdController.Instance.IsBanner();
			orient = Screen.orientation;
			multi = root.pixelSizeAdjustment;

			if(banner && sprt != null)
			{
				// Uses a banner height of 80, scaled by the pixel size adjustment and rounded up;
				// for example, an adjustment of 1.25 gives 100.
				sprt.topAnchor.absolute = defaultSize + (int)Math.Ceiling(80*multi);
			}
			else if(sprt != null)
			{
				sprt.topAnchor.absolute = defaultSize;
			}

			sprt.ResetAndUpdateAnchors();
		}

		// Re-applies the offset if it was reset while a banner is still shown.
		if(sprt.topAnchor.absolute == defaultSize && AdController.Instance.IsBanner())
		{
			multi = root.pixelSizeAdjustment;
			sprt.topAnchor.absolute = defaultSize + (int)Math.Ceiling(80*multi);
		}
	}
}
