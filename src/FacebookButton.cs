/*
 * On click, shares the description and text set by the event list to Facebook.
 */
using UnityEngine;

public class FacebookButton : MonoBehaviour 
{
	public string Desc;
	public string Text;

	void OnClick () 
	{
		GameController.ShareToFacebook(Desc, Text);
	}
}
