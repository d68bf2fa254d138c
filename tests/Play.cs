using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine and the game's statics are one for the whole run: the tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays a scene as the example does, with its commands, and keeps what was printed.
/// </summary>
static class Play
{
	static StringWriter printed = new StringWriter ();

	public static readonly string[] soap = { "drag Soap_Bottle soap_drop", "drag Soap_Bottle soap_drop", "drag Soap_Bottle soap_drop", "drag Soap_Bottle soap_drop", "wait 1.5" };
	public static readonly string[] sponge = { "drag Sponge bubbles", "wait 1", "drag Sponge bubbles", "wait 1.5" };
	public static readonly string[] shower = { "drag Shower water_drops 1", "drag Shower bubbles", "wait 1.5" };
	public static readonly string[] dryer = { "drag Dryer water_drops", "drag Dryer water_drops", "drag Dryer water_drops", "drag Dryer water_drops", "wait 2.5" };

	/// <summary>Opens the scene and runs the commands; what was printed since the scene opened.</summary>
	public static string scene (string name, params string[][] commands)
	{
		printed = new StringWriter ();
		Console.SetOut (printed);
		Game.open (name);
		return run (commands);
	}

	public static string run (params string[][] commands)
	{
		foreach (string[] group in commands)
			foreach (string command in group)
				Game.run (command);
		return printed.ToString ();
	}

	public static string run (params string[] commands) { return run (new[] { commands }); }

	public static T part<T> (string name) { return Engine.find (name).GetComponent<T> (); }

	public static bool active (string name) { return Engine.find (name).activeInHierarchy; }
}
