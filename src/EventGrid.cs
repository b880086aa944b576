/*
 * Lists the whole event log in a table, newest first. Each row has a day label and optional share
 * buttons, and a single placeholder row is shown when the log is empty. The grid is rebuilt from
 * scratch when it is enabled and whenever the log outgrows the rows on screen.
 */
using UnityEngine;
using System.Collections.Generic;
using Life;

public class EventGrid : MonoBehaviour 
{
	[SerializeField]
	public GameObject prefab;

	/// <summary>
	/// Tracks whether the only row is the placeholder, so that LateUpdate doesn't count it as a
	/// message.
	/// </summary>
	private bool placeholderShown;

	void OnEnable()
	{
		UpdateGrid();
	}

	void LateUpdate()
	{
		List<EventLog.LogMessage> logs = EventLog.GetAll();

		// Rebuilds only when the log has more entries than message rows, the placeholder not
		// counted; Destroy is deferred, so childCount still includes rows destroyed this frame.
		if(logs.Count > transform.childCount - (placeholderShown ? 1 : 0))
		{
			UpdateGrid();
		}
	}

	void UpdateGrid()
	{
		foreach(Transform childTransform in transform)
		    Destroy(childTransform.gameObject);

		List<EventLog.LogMessage> messages = EventLog.GetAll();
		placeholderShown = messages.Count == 0;

		if(messages.Count == 0)
		{
			GameObject obj = NGUITools.AddChild(gameObject, prefab);
			UILabel label = obj.transform.FindChild("Text").GetComponent<UILabel>();
			
			string text = LanguageManager.GetString("Label_no_events");
			label.text = text;

			UILabel day = obj.transform.FindChild("Day").GetComponent<UILabel>();
					
			if(day != null)
			{
				day.text = string.Empty;
			}
		
			FacebookButton fB = obj.transform.FindChild("ShareFacebook").GetComponent<FacebookButton>();
			if(fB != null)
			{
				if(fB.gameObject.activeSelf)
					fB.gameObject.SetActive(false);
			}
			
			TweetButton tB = obj.transform.FindChild("ShareTwitter").GetComponent<TweetButton>();
			if(tB != null)
			{
				if(tB.gameObject.activeSelf)
					tB.gameObject.SetActive(false);
			}
		}

		bool needReposition = false;

		// Walks the log from its end so that the newest message becomes the first row.
		for (int i = messages.Count; i > 0; i--)
		{
			var message = messages[i-1];

			GameObject obj = NGUITools.AddChild(gameObject, prefab);
			UILabel label = obj.transform.FindChild("Text").GetComponent<UILabel>();
			
			string text = LanguageManager.GetString(message.eventID);
			label.text = text;

			UILabel day = obj.transform.FindChild("Day").GetComponent<UILabel>();
					
			if(day != null)
			{
				day.text = LanguageManager.GetString("Day")+ ": " + message.day;
			}

			if(message.share)
			{
				// Only shareable messages turn the share buttons on; other rows keep the prefab's
				// own button state.
				FacebookButton fB = obj.transform.FindChild("ShareFacebook").GetComponent<FacebookButton>();
				if(fB != null)
				{
					fB.gameObject.SetActive(true);
					// The share description is the same localized text for every row, while the
					// shared text is the message itself.
					fB.Desc = LanguageManager.GetString("NoTimeToExplain");
					fB.Text = text;
				}

				TweetButton tB = obj.transform.FindChild("ShareTwitter").GetComponent<TweetButton>();
				if(tB != null)
				{
					tB.gameObject.SetActive(true);
					tB.Text = text;
				}
			}

			needReposition = true;
		}

		if(needReposition)
		{
			// Requires a UITable on this object and a UIScrollView on its parent.
			GetComponent<UITable>().Reposition();
			transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
	}
}
