using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the start as a user does: a fresh run from the menu, then typed commands.
public abstract class Host
{
	readonly StringWriter output = new StringWriter();

	// A fresh run, with saved prefs given as KEY=VALUE (a number saves an int).
	protected void Boot(params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Engine.quit = false;
		Console.SetOut(output);
		Program.Boot(prefs);
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	// Opens mission n's lock, then picks it from its chapter and starts it.
	protected void Mission(int n, params string[] prefs)
	{
		Boot(prefs.Append("Level" + n + "Lock=False").ToArray());
		string[] arrows = { "btnRightArrow", "btnRightArrow1", "btnRightArrow2" };
		Do("click btnPlay");
		foreach (string arrow in arrows.Take((n - 1) / 5)) Do("click " + arrow);
		Do("click " + n, "click btnMissionStart", "wait 1.1");
	}

	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected string Output { get { return output.ToString(); } }
	protected static int Count(string text, string part) { return text.Split(part).Length - 1; }
}
