using UnityEngine;
using UnityHost;
using Xunit;

public class GameTests : Session {
	[Fact]
	public void GameStartsWithTheRackTheIconsAndTheCueAfterASecond() {
		Play("frames 1", "click practice", "frames 1");
		string printed = Play("frames 2");
		Assert.Contains("animation: trigono plays rack", printed);
		Assert.Contains("sound: white plays break", printed);
		Assert.Contains("sound: GameMusic plays game music", printed);
		Assert.True(Get<Camera>("Main Camera").enabled);
		Assert.True(Get<MouseOrbit>("Main Camera").enabled);
		Assert.Equal(new Vector3(6.5f, 1.7f, -9.2f), Host.Named("1").transform.position);
		Assert.Equal(new Vector3(10f, 1.7f, -7.2f), Host.Named("15").transform.position);
		Assert.Equal(0.263f, Host.Named("1_icon").transform.position.x, 4);
		Assert.Equal(0.795f, Host.Named("15_icon").transform.position.x, 4);
		Assert.False(Active("player1") || Active("player2") || Active("solid") || Active("strip"));
		Play("frames 47");
		Assert.False(Get<Renderer>("cue").enabled);
		Play("frames 1");
		Assert.True(Get<Renderer>("cue").enabled);
	}

	[Fact]
	public void TwoPlayerGameShowsThePlayersButNoGroupYet() {
		StartGame("2player");
		Assert.True(Active("player1") && Active("player2"));
		Assert.False(Active("solid") || Active("strip"));
	}

	[Fact]
	public void MouseTurnsTheCameraAroundTheWhiteBallWithinItsPitchLimits() {
		StartGame("practice");
		Transform cam = Host.Named("Main Camera").transform;
		Play("mouse 2 0", "frames 1");
		Assert.Equal(10, cam.eulerAngles.y, 3);
		Assert.Equal(20, Distance(cam.position, Host.Named("white").transform.position), 3);
		Play("mouse 0 -100", "frames 1");
		Assert.Equal(80, cam.eulerAngles.x, 3);
	}

	[Fact]
	public void OnMobileADragOnTheOrbitPadTurnsTheCameraAndTheBackKeyGoesToTheMenu() {
		StartGame("practice");
		Transform cam = Host.Named("Main Camera").transform;
		Play("platform android", "mouse 2 0", "frames 1");
		Assert.Equal(0, cam.eulerAngles.y, 3);
		Play("mouse 2 0", "touch 100 100 moved", "frames 1");
		Assert.Equal(10, cam.eulerAngles.y, 3);
		Play("key escape");
		Assert.Contains("level: MainMenu", Play("frames 1"));
	}

	[Fact]
	public void PauseStopsTimeAndPauseAgainOrResumeLetsItRun() {
		StartGame("practice");
		string printed = Play("click pause", "frames 1");
		Assert.Contains("ad: interstitial", printed);
		Assert.Contains("animation: mainmenu plays mainmenuslide", printed);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("pause dialog"));
		Play("click pause", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("pause dialog"));
		Play("click pause", "frames 1", "click resume", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Play("click pause", "frames 1");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void RestartAndMainmenuLeaveTheGame() {
		StartGame("practice");
		Assert.Contains("level: game", Play("click pause", "frames 1", "click restart", "frames 1"));
		Play("frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("pause dialog") || Active("game over"));
		GameObject splash = Host.Named("splash");
		Assert.Contains("level: MainMenu", Play("click pause", "frames 1", "click mainmenu", "frames 1"));
		Assert.True(splash.active);
	}

	[Fact]
	public void TopCameraButtonTogglesTheZoomAndSlides() {
		StartGame("practice");
		bool zoom = Button_Click_Listener.isZoom;
		Assert.Contains("animation: camtop button plays camviewslide", Play("click camtop button", "frames 1"));
		Assert.NotEqual(zoom, Button_Click_Listener.isZoom);
		Transform top = Host.Named("camtop").transform;
		Play("frames 50");
		Assert.True(top.localPosition.z > 10);
		Play("frames 60");
		Assert.True(top.localPosition.z < 2);
	}

	[Fact]
	public void ReusableBehavioursDoTheirPart() {
		StartGame("practice");
		Assert.Contains("ad: interstitial", Play("send GameOver GameOverShow", "frames 1"));
		Assert.True(Active("game over"));
		Play("send GameOver GameOverHide", "frames 1");
		Assert.False(Active("game over"));
		Assert.Contains("sound: EndSound plays victory at 2", Play("send EndSound playSoundOfVictory true", "frames 1"));
		Assert.Contains("sound: EndSound plays defeat at 2", Play("send EndSound playSoundOfVictory false", "frames 1"));
		Play("send EndSound resetGame", "frames 1");
		Assert.False(Get<AudioSource>("EndSound").isPlaying);
		Assert.Contains("sound: GameMusic stops", Play("send GameMusic GameMusicOff", "frames 1"));
		Play("trigger 3 room", "frames 1");
		Assert.Equal(-2, Get<Rigidbody>("3").velocity.y, 3);
		Assert.Contains("log: other.gameObject.name  =  sphere", Play("trigger sphere triger", "frames 1"));
		Assert.DoesNotContain("log:", Play("trigger 4 triger", "frames 1"));
		Program.Start();
		Assert.Contains("sound: Music plays main menu music", Play("send Music MainMenuMusicOn", "frames 1"));
	}

	static float Distance(Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}
}
