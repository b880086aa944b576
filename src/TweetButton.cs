using UnityEngine;

public class TweetButton : MonoBehaviour 
{
	public string Text;

	void OnClick () 
	{
		// Text is set by EventGrid for shareable events.
		GameController.ShareToTwitter(Text);
	}
}
