// The Unity player's part, and no more: starts the game on the "MainMenu" scene, then reads typed commands,
// one a line, until the input ends. Input and events apply to the next frame; frames, platform and show act at once.
using System;
using System.Globalization;
using UnityEngine;
using UnityHost;

public static class Program {
	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// A failing command prints its message, and reading goes on with the next line.
			try {
				Do(line);
			}
			catch (Exception e) {
				Host.Print("error: " + e.Message);
			}
		}
	}

	public static void Start() {
		Host.BuildScene = Scenes.Build;
		Host.Start("MainMenu");
	}

	public static void Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Text after the first word, so names with spaces work where rest is used. trigger and
		// send take single-word names.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0]) {
		case "frames":
			// A count of zero or less runs no frame.
			for (int i = int.Parse(words[1]); i > 0; i--)
				Host.Frame();
			break;
		case "platform":
			// Any other word gives LinuxPlayer, where IsMobile is false.
			Host.Platform = words[1] == "android" ? RuntimePlatform.Android : words[1] == "iphone" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.LinuxPlayer;
			break;
		case "mouse":
			Host.MouseX = Number(words[1]);
			Host.MouseY = Number(words[2]);
			break;
		case "fire":
			Host.Fire = true;
			break;
		case "key":
			Host.Escape = words[1] == "escape";
			break;
		case "touch":
			// The phase name is matched without regard to case, for example "began" or "Ended".
			Host.Touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[3], true) });
			break;
		case "hover":
			Next(Named(rest), "OnMouseEnter");
			break;
		case "leave":
			Next(Named(rest), "OnMouseExit");
			break;
		case "click":
			// Down and up are both queued for the next frame, in that order.
			Next(Named(rest), "OnMouseDown");
			Next(Named(rest), "OnMouseUp");
			break;
		case "hit":
			// Names are looked up now, so a missing object fails at the command, not at the frame.
			GameObject white = Named("white"), other = Named(rest);
			Host.Events.Add(() => Host.Collide(white, other));
			break;
		case "trigger":
			GameObject mover = Named(words[1]), trigger = Named(words[2]);
			Host.Events.Add(() => Host.Trigger(mover, trigger));
			break;
		case "send":
			Next(Named(words[1]), words[2], words.Length > 3 ? Argument(words[3]) : null);
			break;
		case "show":
			Host.Print(Show(Named(rest)));
			break;
		default:
			Host.Print("unknown command: " + words[0]);
			break;
		}
	}

	static void Next(GameObject o, string message, object value = null) { Host.Events.Add(() => o.SendMessage(message, value)); }

	static GameObject Named(string name) {
		GameObject o = Host.Named(name);
		if (o == null)
			throw new ArgumentException("no object " + name);
		return o;
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static object Argument(string word) {
		bool flag;
		float number;
		if (bool.TryParse(word, out flag))
			return flag;
		// Tried as a bool first, then as an invariant float, and otherwise passed as the raw word.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : word;
	}

	static string Show(GameObject o) {
		string state = o.name + ": " + (o.active ? "active" : "hidden") + ", position " + o.transform.position + ", rotation " + o.transform.eulerAngles;
		if (o.rigidbody)
			state += ", velocity " + o.rigidbody.velocity;
		if (o.renderer)
			state += ", renderer " + (o.renderer.enabled ? "enabled" : "disabled");
		if (o.camera)
			state += ", camera " + (o.camera.enabled ? "enabled" : "disabled");
		if (o.guiTexture)
			state += ", texture " + o.guiTexture.texture.name + ", " + (o.guiTexture.enabled ? "enabled" : "disabled") + ", pixelInset " + o.guiTexture.pixelInset;
		return state;
	}
}
