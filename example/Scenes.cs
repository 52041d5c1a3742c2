// The game's two scenes, built in code as the scene files would give them: the objects, their scripts and
// components, and the field values the scripts read. Art and sounds are blank placeholders named after their role.
using UnityEngine;

/// <summary>
/// Builds one of two scenes by name, in code, as Unity would load them from scene files:
/// GameObjects with scripts and components, wired together through the public fields that the
/// scripts read. The small helpers at the bottom make each GUITexture, button, cue and placeholder
/// texture or clip, naming every placeholder after its role. Order matters in places.
/// GameObject.Find only returns active objects, so each Find call runs after the object it looks
/// for exists and before any parent window is hidden. Likewise, the white ball's reset marker
/// copies the ball's position only after that position has been set.
/// </summary>
public static class Scenes {
	public static void Build(string name) {
		// Any other name, including null or a misspelt menu name, builds the game scene.
		if (name == "MainMenu")
			MainMenu();
		else
			Game();
	}

	static void MainMenu() {
		GameObject white = new GameObject("white");
		white.AddComponent<Rigidbody>();
		GameObject cam = new GameObject("menu camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>().clip = Clip("menu music");
		cam.AddComponent<Animation>();
		menu intro = cam.AddComponent<menu>();
		intro.white = white;
		intro.fadeOutTexture = Tex("black cover");
		intro.animationsound = Clip("intro");
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>().clip = Clip("main menu music");
		music.AddComponent<Music>();
		music.AddComponent<MainMenuMusic>();
		new GameObject("ads").AddComponent<AdsScript>();
		// The splash starts hidden with an empty inset and is handed to every button built below.
		GUITexture splash = Hidden(Gui("splash", 0, 0, 0, 0));

		GUITexture soundButton = Gui("sound", 940, 20, 60, 60);
		soundButton.gameObject.AddComponent<AudioSource>();
		MenuSound1 sound = soundButton.gameObject.AddComponent<MenuSound1>();
		sound.menuSound = soundButton;
		sound.Sound_tex_on = Pair("sound on");
		sound.Sound_tex_off = Pair("sound off");
		sound.click = Clip("click");

		// The name doubles as btn_type, and the buttons stack 80 pixels apart downward: practice
		// at y 500, 2player at 420, down to arcade at 500 - 80 * 5 = 100.
		string[] types = { "practice", "2player", "more", "credits", "rating", "arcade" };
		for (int i = 0; i < types.Length; i++)
			Button(types[i], types[i], 432, 500 - 80 * i, splash);
		// Button named this object "credits", and it is still active here, so Find returns it.
		GameObject.Find("credits").AddComponent<creditsButton>().menucam = cam;
	}

	static void Game() {
		GameObject white = new GameObject("white");
		white.transform.position = new Vector3(-7.9f, 4.5f, -9.2f);
		white.AddComponent<Rigidbody>();
		white.AddComponent<AudioSource>();
		white.AddComponent<Renderer>();
		white.AddComponent<LineRenderer>();
		whiteball ball = white.AddComponent<whiteball>();
		ball.impact = Clip("impact");
		ball.cuesound = Clip("cue");
		ball.pocket = Clip("pocket");
		ball.border = Clip("border");
		ball.foul = Clip("foul");
		ball.goodshoot = Clip("good shot");
		ball.ballCueCollision = Clip("break");
		GUITexture splash = Hidden(Gui("splash", 0, 0, 0, 0));

		GameObject cam = new GameObject("Main Camera");
		// Camera and orbit both start disabled; the StartGame object gets this camera at the end
		// of Game.
		cam.AddComponent<Camera>().enabled = false;
		MouseOrbit orbit = cam.AddComponent<MouseOrbit>();
		orbit.enabled = false;
		orbit.target = white.transform;
		orbit.distance = 20;
		orbit.level_guitexture = Gui("orbit pad", 0, 0, 600, 768);
		orbit.splash = splash;
		ball.CameraTransform = cam.transform;
		ball.currentposition = orbit;
		ball.CueObject = Cue("cue", cam);
		ball.cuehelp = Cue("cue helper", cam).transform;
		ball.camtop = new GameObject("camtop");
		ball.camtop.AddComponent<Camera>();
		// camtop has no parent, so this local position is also its world position.
		ball.camtop.transform.localPosition = new Vector3(0, 0, 2);
		ball.trigono = new GameObject("trigono");
		ball.trigono.AddComponent<Animation>().clip = new AnimationClip { name = "rack" };
		GameObject marker = new GameObject("whitereset");
		marker.AddComponent<Renderer>();
		// Copies the ball's starting position, so it has to come after the ball is placed.
		marker.transform.position = white.transform.position;
		ball.whitereset = marker.transform;
		GUITexture bar = Gui("GUI_strbar", 0, 0, 0, 0);
		bar.transform.position = new Vector3(0.95f, 0.534f, 0);
		bar.transform.localScale = new Vector3(0.04f, 0.4f, 1);

		// Tags follow the ball number: 1 to 7 are "ball_solid", 8 is "8ball", and 9 to 15 are
		// "ball_strip". Each ball also gets an icon named like "12_icon".
		for (int i = 1; i <= 15; i++) {
			GameObject other = new GameObject(i.ToString());
			other.tag = i < 8 ? "ball_solid" : i == 8 ? "8ball" : "ball_strip";
			other.AddComponent<Rigidbody>();
			other.AddComponent<otherBalls>();
			other.AddComponent<players>();
			Gui(i + "_icon", 0, 0, 0, 0);
		}
		ball.player1 = Gui("player1", 0, 0, 0, 0);
		ball.player2 = Gui("player2", 0, 0, 0, 0);
		ball.solid = Gui("solid", 0, 0, 0, 0);
		ball.strip = Gui("strip", 0, 0, 0, 0);
		ball.ballinhand = Hidden(Gui("ball in hand", 0, 0, 0, 0));
		ball.foultexture = Hidden(Gui("foul", 0, 0, 0, 0));

		// Shoot uses menubtns rather than Button_Click_Listener, so the Button helper is not used
		// here.
		GUITexture shootButton = Gui("shoot", 900, 100, 100, 100);
		menubtns shoot = shootButton.gameObject.AddComponent<menubtns>();
		shoot.btn_type = "shoot";
		shoot.level_guitexture = shootButton;
		shoot.level_tex2d = Pair("shoot");
		shoot.whiteballforce = ball;

		GameObject dialog = new GameObject("pause dialog");
		ball.gameover_guiwindow = new GameObject("game over");
		new GameObject("GameOver").AddComponent<GameOver>().gameover_guiwindow = ball.gameover_guiwindow;
		Button_Click_Listener[] buttons = {
			Button("pause", "pause", 964, 708, splash), Button("camtop button", "camtop", 964, 640, splash),
			Button("resume", "resume", 700, 500, splash), Button("retry", "retry", 700, 420, splash),
			Button("restart", "restart", 700, 340, splash), Button("mainmenu", "mainmenu", 700, 260, splash) };
		foreach (Button_Click_Listener button in buttons) {
			button.whiteballforce = ball;
			button.onpause_guiwindow = dialog;
			button.gameover_guiwindow = ball.gameover_guiwindow;
			// Pause and camtop stay top-level. Retry goes under the game-over window and the rest
			// under the pause dialog, so hiding a window at the end also hides its buttons,
			// because the stub's active getter checks parents.
			if (button.btn_type != "pause" && button.btn_type != "camtop")
				button.transform.parent = (button.btn_type == "retry" ? ball.gameover_guiwindow : dialog).transform;
		}
		// These Finds must come before the dialog is deactivated, because "mainmenu" sits under
		// the dialog and Find skips inactive objects.
		GameObject.Find("camtop button").AddComponent<Animation>();
		GameObject.Find("mainmenu").AddComponent<Animation>();
		GameObject.Find("mainmenu").AddComponent<playAnimationPause>();
		dialog.active = false;
		ball.gameover_guiwindow.active = false;

		GameObject music = new GameObject("GameMusic");
		music.AddComponent<AudioSource>().clip = Clip("game music");
		music.AddComponent<GameMusic>();
		new GameObject("borders");
		new GameObject("abyss");
		new GameObject("room");
		EndSoundPlayer end = new GameObject("EndSound").AddComponent<EndSoundPlayer>();
		end.audioVictory = Clip("victory");
		end.audioDefeat = Clip("defeat");
		new GameObject("triger").AddComponent<triger>();
		new GameObject("sphere").tag = "sphere_tag";
		new GameObject("StartGame").AddComponent<StartGame>().cam = cam;
	}

	/// <summary>
	/// Parents the cue to the camera, 11.2 units ahead along its local z and turned 270 degrees
	/// about y, so it moves with the camera.
	/// </summary>
	static GameObject Cue(string name, GameObject cam) {
		GameObject cue = new GameObject(name);
		cue.AddComponent<Renderer>();
		cue.transform.parent = cam.transform;
		cue.transform.localPosition = new Vector3(0, 0, 11.2f);
		cue.transform.localEulerAngles = new Vector3(0, 270, 0);
		return cue;
	}

	/// <summary>
	/// Builds a 160 by 60 pixel button at (x, y) with an AudioSource for its click sound. Its
	/// textures are the name and the name plus " pressed".
	/// </summary>
	static Button_Click_Listener Button(string name, string type, float x, float y, GUITexture splash) {
		GUITexture gui = Gui(name, x, y, 160, 60);
		gui.gameObject.AddComponent<AudioSource>();
		Button_Click_Listener button = gui.gameObject.AddComponent<Button_Click_Listener>();
		button.btn_type = type;
		button.level_guitexture = gui;
		button.level_tex2d = Pair(name);
		button.click_BtnSound = Clip("click");
		button.splash = splash;
		return button;
	}

	static GUITexture Gui(string name, float x, float y, float width, float height) {
		GUITexture gui = new GameObject(name).AddComponent<GUITexture>();
		gui.texture = Tex(name);
		gui.pixelInset = new Rect(x, y, width, height);
		return gui;
	}

	/// <summary>
	/// Sets the owning GameObject's own active flag through Component.active.
	/// </summary>
	static GUITexture Hidden(GUITexture gui) {
		gui.active = false;
		return gui;
	}

	/// <summary>
	/// Index 0 is the normal texture and index 1 the pressed one.
	/// </summary>
	static Texture2D[] Pair(string name) { return new[] { Tex(name), Tex(name + " pressed") }; }
	static Texture2D Tex(string name) { return new Texture2D { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
