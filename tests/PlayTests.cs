using UnityEngine;
using UnityHost;
using Xunit;

public class PlayTests : Session {
	// Aim, one press of the shoot button, Fire1: a shot of strength 100.
	string Shoot() { return Play("send white Aim", "click shoot", "frames 1", "fire", "frames 1"); }

	static Vector3 Velocity() { return Get<Rigidbody>("white").velocity; }

	[Fact]
	public void AimStrengthAndFireStrikeTheWhiteBallAlongTheCue() {
		StartGame("practice");
		Play("mouse 200 0", "frames 1", "send white Aim", "frames 1");
		Assert.True(Get<Renderer>("cue").enabled);
		Assert.Equal(Host.Named("Main Camera").transform.eulerAngles.y, Host.Named("white").transform.eulerAngles.y, 3);
		Play("click shoot", "click shoot", "click shoot", "frames 1");
		Assert.Equal(0.34f, Host.Named("GUI_strbar").transform.localScale.y, 4);
		Vector3 along = Host.Named("cue helper").transform.right;
		Assert.Contains("sound: white plays cue", Play("fire", "frames 1"));
		Near(along * 6, Velocity());
		Assert.False(Get<Renderer>("cue").enabled);
		Play("frames 10");
		Assert.True(Host.Named("camtop").transform.localPosition.z > 2);
		Shoot();
		Near(along * 8, Velocity());
	}

	[Fact]
	public void StrengthStopsAt2000() {
		StartGame("practice");
		Play("send white Aim");
		for (int i = 0; i < 25; i++)
			Play("click shoot");
		Play("frames 1", "fire", "frames 1");
		Assert.Equal(40, Velocity().z, 3);
	}

	[Fact]
	public void OnMobileLiftingTheTouchFromTheShootButtonShootsEveryTime() {
		StartGame("practice");
		foreach (float speed in new[] { 4f, 8f }) {
			Play("platform android", "send white Aim", "touch 950 150 began", "frames 1", "touch 950 150 ended", "frames 1");
			Assert.Equal(speed, Velocity().z, 3);
		}
	}

	[Fact]
	public void CueAdjustKeepsTheCueTipWithinItsLimits() {
		StartGame("practice");
		Play("mouse 5 5", "send white CueAdjust", "frames 1");
		Near(new Vector3(0.4f, 0.2f, 11.2f), Host.Named("cue").transform.localPosition);
		Play("mouse -5 -5", "send white CueAdjust", "frames 1");
		Near(new Vector3(-0.4f, -0.4f, 11.2f), Host.Named("cue").transform.localPosition);
	}

	[Fact]
	public void FirstContactPassesTheTurnAndTheOtherGroupIsAFoul() {
		StartGame("2player");
		Shoot();
		string printed = Play("hit 3", "hit borders", "frames 1");
		Assert.Contains("sound: white plays impact at 0.4", printed);
		Assert.Contains("sound: white plays border at 0.4", printed);
		Assert.False(whiteball.is_firstplayer);
		Play("trigger 3 abyss", "frames 1");
		Shoot();
		printed = Play("hit 5", "hit 6", "frames 1");
		Assert.Equal(2, printed.Split("plays foul").Length);
		Assert.True(Active("ball in hand") && Active("foul"));
	}

	[Fact]
	public void PocketingHidesTheIconDecidesTheGroupsAndCounts() {
		StartGame("2player");
		Shoot();
		Play("hit 3", "trigger 3 abyss", "trigger 4 abyss", "trigger 12 abyss", "frames 1");
		Assert.False(Get<GUITexture>("3_icon").enabled);
		Assert.True(otherBalls.is_solid);
		Assert.True(Active("solid"));
		Assert.False(Active("strip"));
		Assert.Equal(2, otherBalls.counter1);
		Assert.Equal(1, otherBalls.counter2);
		string printed = Play("trigger 8 abyss", "frames 1");
		Assert.Contains("ad: interstitial", printed);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<GUITexture>("pause").enabled);
		Assert.True(Active("game over"));
		Assert.Contains("level: game", Play("click retry", "frames 1"));
		Play("frames 1");
		Assert.Equal(0, otherBalls.counter1);
		Assert.True(Get<GUITexture>("3_icon").enabled);
	}

	[Fact]
	public void TheSecondPlayerPocketingASolidFirstTakesTheSolids() {
		StartGame("2player");
		Shoot();
		Play("hit 9", "frames 1");
		Shoot();
		Play("hit 2", "trigger 2 abyss", "frames 1");
		Assert.False(otherBalls.is_solid);
		Assert.True(Active("strip"));
		Assert.Equal(1, otherBalls.counter2);
	}

	[Fact]
	public void TheEightBallFirstIsAFoulUntilThePlayersSevenAreDown() {
		StartGame("2player");
		Shoot();
		Play("hit 1", "trigger 1 abyss", "trigger 2 abyss", "trigger 3 abyss", "trigger 4 abyss", "trigger 5 abyss", "trigger 6 abyss", "frames 1");
		Shoot();
		Play("hit 9", "frames 1");
		Shoot();
		Assert.Contains("plays foul", Play("hit 8", "frames 1"));
		Play("fire", "frames 1");
		Shoot();
		Play("hit 10", "trigger 7 abyss", "frames 1");
		Assert.Equal(7, otherBalls.counter1);
		Shoot();
		Assert.DoesNotContain("plays foul", Play("hit 8", "frames 1"));
		Assert.False(whiteball.is_firstplayer);
		Play("trigger 9 abyss", "trigger 10 abyss", "trigger 11 abyss", "trigger 12 abyss", "trigger 13 abyss", "trigger 14 abyss", "trigger 15 abyss", "frames 1");
		Shoot();
		Assert.DoesNotContain("plays foul", Play("hit 8", "frames 1"));
		Assert.True(whiteball.is_firstplayer);
	}

	[Fact]
	public void OnePlayerGameHasNoTurnsGroupsOrFouls() {
		StartGame("practice");
		Shoot();
		string printed = Play("hit 9", "trigger 9 abyss", "frames 1");
		Assert.DoesNotContain("foul", printed);
		Assert.True(whiteball.is_firstplayer);
		Assert.False(otherBalls.first_time_ball_inpocket);
		Assert.False(Get<GUITexture>("9_icon").enabled);
	}

	[Fact]
	public void BallInHandFollowsTheMouseWithinTheTableAndFirePutsItDown() {
		StartGame("practice");
		Assert.Contains("sound: white plays pocket", Play("frames 50", "trigger white abyss", "frames 1"));
		Play("mouse 100 -100", "frames 1");
		Near(new Vector3(17, 4.5f, -16.2f), Host.Named("white").transform.position);
		Play("mouse -3 1", "frames 1");
		Near(new Vector3(14, 4.5f, -15.2f), Host.Named("white").transform.position);
		Play("fire", "frames 1");
		Assert.False(Active("ball in hand"));
		Near(new Vector3(0, 0, 0), Velocity());
		Play("frames 49");
		Assert.False(Get<Renderer>("cue").enabled);
		Play("frames 1");
		Assert.True(Get<Renderer>("cue").enabled);
	}

	[Fact]
	public void OnMobileLiftingTheTouchPutsTheBallInHandDown() {
		StartGame("practice");
		Play("platform android", "trigger white room", "frames 1", "touch 300 300 moved", "frames 1");
		Assert.True(Active("ball in hand"));
		Play("touch 300 300 ended", "frames 2");
		Assert.False(Active("ball in hand"));
	}
}
