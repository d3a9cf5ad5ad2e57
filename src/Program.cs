using System;
using UnityEngine;

/// <summary>
/// The start: fills the scene table and runs the player from the scene named by the first argument,
/// reading its commands from standard input.
/// </summary>
public static class Program {

	public static void Main (string[] args) {
		Scenes.Register ();
		Player.Run (args.Length > 0 ? args[0] : "MainMenu", Console.In, Console.Out);
	}
}
