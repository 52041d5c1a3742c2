// The Unity player's part, and no more: starts the game on the "MainMenu" scene, then reads typed commands,
// one a line, until the input ends. Input commands apply to the next frame; the others act at once.
using System;
using System.Globalization;
using UnityEngine;
using UnityHost;

public static class Program {
	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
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
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0]) {
		case "frames":
			for (int i = int.Parse(words[1]); i > 0; i--)
				Host.Frame();
			break;
		case "platform":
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
			Host.Touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[3], true) });
			break;
		case "hover":
			Named(rest).SendMessage("OnMouseEnter");
			break;
		case "leave":
			Named(rest).SendMessage("OnMouseExit");
			break;
		case "click":
			Named(rest).SendMessage("OnMouseDown");
			Named(rest).SendMessage("OnMouseUp");
			break;
		case "hit":
			Host.Collide(Named("white"), Named(rest));
			break;
		case "trigger":
			Host.Trigger(Named(words[1]), Named(words[2]));
			break;
		case "send":
			Named(words[1]).SendMessage(words[2], words.Length > 3 ? Argument(words[3]) : null);
			break;
		case "show":
			Host.Print(Show(Named(rest)));
			break;
		default:
			Host.Print("unknown command: " + words[0]);
			break;
		}
	}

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
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : word;
	}

	static string Show(GameObject o) {
		string state = o.name + ": " + (o.active ? "active" : "hidden") + ", position " + o.transform.position;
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
