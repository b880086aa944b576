/*
 * Shows new event log messages one at a time in a single label through a short animation cycle,
 * and runs random events each turn.
 */
using System.Collections.Generic;
using UnityEngine;
using Life;

public class EventController : MonoBehaviourSingleton<EventController>
{
	[SerializeField]
	private UILabel eventLabel;

	[SerializeField]
	private AudioClip sound;

	/// <summary>
	/// True while the label shows its default text. The first new message only plays Event_out, and
	/// later frames show messages once no animation is playing.
	/// </summary>
	private bool isDefault = true;

	// Use this for initialization
	void Start () 
	{	
		eventLabel.text = LanguageManager.GetString("Label_events");
	}
	
	// Update is called once per frame
	void Update () 
	{
		List<EventLog.LogMessage> messages = EventLog.GetNew();

		if(messages.Count > 0 && !eventLabel.GetComponent<Animation>().isPlaying)
		{
			if(isDefault)
			{
				eventLabel.GetComponent<Animation>().Play("Event_out");
				isDefault = false;
			}
			else
			{
				string text = LanguageManager.GetString(messages[0].eventID);

				bool italic = text.EndsWith("[/i]");

				// Texts over 55 characters are cut to 55 and given "...", keeping a closing italic
				// tag; for example, a 60-character text becomes 58 characters.
				if(text.Length > 55)
				{
					text = text.Substring(0, 55);
					text += "...";
					if(italic)
						text += "[/i]";
				}

				eventLabel.text = text;
				eventLabel.GetComponent<Animation>().Play("Event_show");
				GetComponent<AudioSource>().PlayOneShot(sound);
				messages.Remove(messages[0]);
			}
		}
		else if(!eventLabel.GetComponent<Animation>().isPlaying && !isDefault)
		{
			eventLabel.GetComponent<Animation>().Play("Event_in");
			eventLabel.text = LanguageManager.GetString("Label_events");
			isDefault = true;
		}
	}

	public void Do100PercentEvents()
	{
		List<Life.Event> events = EventWorkpieces.GetCheckedEvents();

		for(int i = 0; i<events.Count; i++)
		{
			// The pick count follows the list length as it changes.
			Life.Event e = events[i];
			if(e.Chance == 1.0f)
			{
				if((!e.Occured || !e.Once))
				{
					e.OnDo();
					events = EventWorkpieces.GetCheckedEvents();
				}
			}
		}
	}

	public void OnTurn ()
	{	
		List<Life.Event> events = EventWorkpieces.GetCheckedEvents();
		
		for(int i = 0; i<events.Count; i++)
		{
			// Picks at random with repeats, so some events may be tried several times and others
			// not at all.
			Life.Event e = events[Random.Range(0, events.Count)];

			if((e.Occured && e.Once) || e.Chance == 0.0f)
				continue;

			float rand = Random.value;
			// The window around 0.5 has a width equal to Chance, so an event fires with that
			// probability; for example, Chance 0.4 accepts values from 0.3 to 0.7.
			if(0.5f - e.Chance/2.0f <= rand && rand <= 0.5f + e.Chance/2.0f)
			{
				if(e.Occured && e.Once)
					continue;

				if(e.OnCheck())
				{

					e.OnDo();
					events = EventWorkpieces.GetCheckedEvents();
				}
			}
		}
	}
}
