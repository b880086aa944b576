using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game and reads commands from standard input, one a line: "wait SECONDS" runs that
/// much game time, "click NAME" taps the first active object of that name, "show" prints every
/// visible label. End of input quits, as does a confirmed Exit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		GameObject root = Scene.Build();
		EngineLoop.Frame();
		string line;
		while (!EngineLoop.Quitted && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
			float seconds;
			switch (words[0])
			{
				case "wait":
					if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) EngineLoop.Run(seconds);
					else Console.WriteLine("wait needs a number of seconds");
					break;
				case "click":
					GameObject target = GameObject.Find(argument);
					if (target == null) Console.WriteLine("no active object named " + argument);
					else UICamera.Tap(target);
					break;
				case "show":
					foreach (string shown in Show(root)) Console.WriteLine(shown);
					break;
				default:
					Console.WriteLine("commands: wait SECONDS, click NAME, show");
					break;
			}
		}
		Application.Quit();
	}

	/// <summary>
	/// The visible labels as "parent/label: text": active, not empty, not transparent and in no
	/// panel of alpha 0; " (disabled)" where the label's button is not enabled.
	/// </summary>
	public static System.Collections.Generic.List<string> Show(GameObject root)
	{
		System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
		foreach (UILabel label in root.GetComponentsInChildren<UILabel>())
		{
			if (!label.enabled || label.text == string.Empty || label.color.a <= 0 || Hidden(label.transform)) continue;
			Transform parent = label.transform.parent;
			UIButton button = label.GetComponent<UIButton>() ?? parent.GetComponent<UIButton>();
			lines.Add(parent.name + "/" + label.name + ": " + label.text.Replace("\n", " | ")
				+ (button != null && !button.isEnabled ? " (disabled)" : string.Empty));
		}
		return lines;
	}

	static bool Hidden(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			UIPanel panel = t.GetComponent<UIPanel>();
			if (panel != null && panel.alpha <= 0) return true;
		}
		return false;
	}
}
