using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The game is static state: no test runs beside another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the program does, with a fresh scene, model and save folder, and drives it
/// with taps and waits.
/// </summary>
static class Game
{
	public static GameObject Root;

	public static void Start(string lang = "en_US.UTF-8", bool keepSave = false)
	{
		EngineLoop.Clear();
		Environment.SetEnvironmentVariable("LANG", lang);
		if (!keepSave) Application.persistentDataPath = Directory.CreateTempSubdirectory("life").FullName;
		ResetModel();
		UnityEngine.Random.InitState(1);
		Root = Scene.Build();
		EngineLoop.Frame();
	}

	public static void ResetModel()
	{
		Life.Player.Instance.SetDefault();
		Life.ItemWorkpieces.Instance.SetDefault();
		Life.EventWorkpieces.Instance.SetDefault();
		Life.EventLog.Instance.SetDefault();
		Life.ActionWorkpieces.Instance.SetDefault();
		Life.ObjectiveWorkpieces.Instance.SetDefault();
	}

	public static void Wait(float seconds)
	{
		EngineLoop.Run(seconds);
	}

	public static void Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) throw new InvalidOperationException("no active object named " + name);
		UICamera.Tap(target);
	}

	public static List<string> Show()
	{
		return Program.Show(Root);
	}

	/// <summary>The shown text of parent/label, or null when it is not shown.</summary>
	public static string Shown(string parentAndLabel)
	{
		string line = Show().FirstOrDefault(l => l.StartsWith(parentAndLabel + ": "));
		return line == null ? null : line.Substring(parentAndLabel.Length + 2);
	}

	/// <summary>What the program prints on standard output, or standard error, while the action runs.</summary>
	public static string Output(System.Action action, bool standardError = false)
	{
		TextWriter previous = standardError ? Console.Error : Console.Out;
		Action<TextWriter> redirect = standardError ? Console.SetError : Console.SetOut;
		StringWriter writer = new StringWriter();
		redirect(writer);
		try { action(); }
		finally { redirect(previous); }
		return writer.ToString();
	}
}
