using System;
using System.IO;
using UnityEngine;
using UnityHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the game from the start, as `dotnet run --project example` plays it, with its own PlayerPrefs
// file: typed commands go through the example, and what they print is read back.
public abstract class Session : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected Session() {
		Host.Output = output;
		Host.PrefsPath = prefs;
		Program.Start();
	}

	protected string Play(params string[] commands) {
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Do(command);
		string printed = output.ToString().Substring(from);
		Assert.DoesNotContain("error:", printed);
		return printed;
	}

	// The game scene after a click on the menu's practice or 2player button, its scripts started.
	protected whiteball StartGame(string mode) {
		Play("click " + mode, "frames 2");
		return Get<whiteball>("white");
	}

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.ToString(), actual.ToString());
	}

	protected static T Get<T>(string name) where T : Component { return Host.Named(name).GetComponent<T>(); }
	protected static bool Active(string name) { return Host.Named(name).active; }
	protected static string Texture(string name) { return Get<GUITexture>(name).texture.name; }

	public void Dispose() {
		File.Delete(prefs);
		Host.Output = Console.Out;
	}
}
