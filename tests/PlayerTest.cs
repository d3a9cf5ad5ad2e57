using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's scenes on the player, with a PlayerPrefs file of its own and the
/// static state that a new run of the game would have.
/// </summary>
public abstract class PlayerTest : IDisposable {

	protected StringWriter output = new StringWriter ();

	protected PlayerTest () {
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");
		Player.output = output;
		Player.quit = false;
		Time.timeScale = 1;
		UnityEngine.Random.InitState (0);
		tloZiemia.numerZiemia = tloTecza.numerZiemia = tloChmurki.numerZiemia = tloKrajobraz.numerZiemia = tloKolor.numerZiemia = 0;
		Scenes.Register ();
	}

	public void Dispose () {
		File.Delete (PlayerPrefs.path);
	}

	protected string[] Printed () {
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}

	// What "show NAME" prints, one line an object.
	protected string Show (string name) {
		StringWriter shown = new StringWriter ();
		Player.output = shown;
		Player.Show (name);
		Player.output = output;
		return shown.ToString ().Trim ();
	}

	// Plays on until the condition holds, for a minute of game time at most.
	protected void WaitUntil (Func<bool> condition) {
		for (int i = 0; i < 600 && !condition (); i++) {
			Player.Wait (0.1f);
		}
	}

	// Plays on until a live object of that name shows (with that part in its line).
	protected string WaitFor (string name, string part = " ") {
		WaitUntil (() => Show (name).Contains (part));
		return Show (name);
	}
}
