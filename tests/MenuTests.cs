using UnityEngine;
using UnityHost;
using Xunit;

public class MenuTests : Session {
	[Fact]
	public void AdsAreSetUpAtStartWithTheRunningPlatformsUnits() {
		string printed = Play("platform android", "frames 1");
		Assert.Contains("ad: initialized\nad: banner at the bottom, unit YOUR_ANDROID_BANNER_AD_UNIT_ID\nad: interstitial, unit YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID\n", printed);
	}

	[Fact]
	public void IntroFadesPlaysItsSoundsAndPushesTheWhiteBall() {
		Assert.Contains("sound: menu camera plays menu music", Play("frames 1"));
		Assert.Equal(1 - 0.3f * 0.02f, GUI.color.a, 4);
		Assert.DoesNotContain("intro", Play("frames 23"));
		Assert.Contains("sound: menu camera plays intro", Play("frames 1"));
		Play("frames 124");
		Assert.Equal(0, Get<Rigidbody>("white").velocity.x);
		Play("frames 1");
		Assert.Equal(20, Get<Rigidbody>("white").velocity.x, 3);
		Play("frames 20");
		Assert.Equal(0, GUI.color.a);
	}

	[Fact]
	public void TheBackKeyQuitsOnAndroidOnly() {
		Assert.DoesNotContain("quit", Play("key escape", "frames 1"));
		Assert.Contains("quit", Play("platform android", "key escape", "frames 1"));
	}

	[Fact]
	public void PracticeAndTwoPlayerLoadTheGameInTheirMode() {
		GameObject splash = Host.Named("splash");
		Assert.Contains("level: game", Play("frames 1", "click 2player", "frames 1"));
		Assert.True(splash.active);
		Assert.False(Button_Click_Listener.is_Oneplayer);
		Program.Start();
		Play("frames 1", "click practice", "frames 1");
		Assert.True(Button_Click_Listener.is_Oneplayer);
		Assert.NotNull(Host.Named("white").GetComponent<whiteball>());
	}

	[Fact]
	public void StorePagesFollowThePlatformAndArcadeDoesNothing() {
		Assert.Contains("url: https://itunes.apple.com/us/app/angry-pool-3d/", Play("frames 1", "click rating", "frames 1"));
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.angrypool", Play("platform android", "click rating", "frames 1"));
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", Play("click more", "frames 1"));
		Assert.True(Active("splash"));
		Assert.Equal("", Play("click arcade", "frames 1"));
	}

	[Fact]
	public void ButtonsSwapTexturesOnMouseAndTouch() {
		Play("frames 1", "hover practice", "frames 1");
		Assert.Equal("practice pressed", Texture("practice"));
		Play("leave practice", "frames 1");
		Assert.Equal("practice", Texture("practice"));
		Assert.Contains("sound: practice plays click", Play("touch 440 510 began", "frames 1"));
		Assert.Equal("practice pressed", Texture("practice"));
		Assert.Equal("2player", Texture("2player"));
		Play("touch 440 510 ended", "frames 1");
		Assert.Equal("practice", Texture("practice"));
	}

	[Fact]
	public void CreditsCrossFadesTheMenuCamera() {
		Assert.Contains("animation: menu camera cross-fades to Menu_camera_creditsRun", Play("frames 1", "click credits", "frames 1"));
	}

	[Fact]
	public void SoundSettingTurnsOffAndHoldsAtTheNextLaunch() {
		Play("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Contains("sound: sound plays click at 0", Play("click sound", "frames 1"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("sound off pressed", Texture("sound"));
		Program.Start();
		Play("frames 1");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("sound off", Texture("sound"));
		Play("click sound", "frames 1");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void OnMobileATouchTogglesTheSoundAndAClickDoesNot() {
		Play("platform android", "frames 1", "click sound", "frames 1");
		Assert.Equal(1, AudioListener.volume);
		Play("touch 950 30 began", "frames 1");
		Assert.Equal(0, AudioListener.volume);
		Play("touch 950 30 began", "frames 1");
		Assert.Equal(1, AudioListener.volume);
	}
}
