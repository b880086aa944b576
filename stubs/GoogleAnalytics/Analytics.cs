// Stand-in for the Google Analytics plug-in for Unity (global namespace): no analytics service
// here; each hit is written as one line "analytics: category/action/label" to standard error.
using System;
using UnityEngine;

public class EventHitBuilder
{
	public string Category { get; private set; }
	public string Action { get; private set; }
	public string Label { get; private set; }

	public EventHitBuilder SetEventCategory(string category)
	{
		Category = category;
		return this;
	}

	public EventHitBuilder SetEventAction(string action)
	{
		Action = action;
		return this;
	}

	public EventHitBuilder SetEventLabel(string label)
	{
		Label = label;
		return this;
	}
}

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogEvent(EventHitBuilder builder)
	{
		Console.Error.WriteLine("analytics: " + builder.Category + "/" + builder.Action + "/" + builder.Label);
	}
}
