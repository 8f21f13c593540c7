/*
 * Drives the player with scripted commands and checks the captured log, object state and the
 * settings file. Each test starts from GameTest's fresh GameScene run. A second launch goes
 * through NewRun, which clears the game's statics and rereads the prefs file, so only what earlier
 * runs wrote to disk carries over. Timed checks depend on "wait" and Engine.Frame moving the clock
 * forward, so sprite swaps, fades, blinks and spins reach known points.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Sound, music, screen fit, back key, blink and spin, share, the Demo scene, purchase, the settings store.</summary>
public class DeviceTests : GameTest {
	/// <summary>
	/// Takes the first live object with that name; First throws if none exists.
	/// </summary>
	static AudioSource Audio(string name){
		return Obj(name).GetComponent<AudioSource>();
	}

	[Fact]
	public void SoundButtonTogglesAndTheNextRunKeepsIt(){
		Run("press CheckSound SoundSwitch");
		Assert.Contains("AudioController plays button_click once at 0.5", log.ToString());
		// At 0.1 s the icon still shows the pressed effect sprite, and by 0.2 s it has switched to
		// the state sprite.
		Run("wait 0.1");
		Assert.Equal("M_yinyue_effect-hd", SpriteOf("bgmusicpic"));
		Run("wait 0.1");
		Assert.Equal("off", SpriteOf("bgmusicpic"));
		Assert.Equal(0, Audio("BackgroundMusicController").volume);
		Assert.Equal(0, Audio("AudioController").volume);

		// The statics are reset here, so the muted state can only come from the settings file the
		// first run saved.
		NewRun("GameScene", 640, 960);
		Run("wait 0.1");
		Assert.Equal("off", SpriteOf("bgmusicpic"));
		Assert.Equal(0, Audio("BackgroundMusicController").volume);
		// Turning sound back on brings the effects source back to 0.5, the volume the click sound
		// played at.
		Run("press CheckSound SoundSwitch", "wait 0.2");
		Assert.Equal("on", SpriteOf("bgmusicpic"));
		Assert.Equal(0.5f, Audio("AudioController").volume);
	}

	[Fact]
	public void MusicPlaysLoopingAtTheSavedVolume(){
		Run("wait 0.1");
		AudioSource music = Audio("BackgroundMusicController");
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("bgmusic", music.clip.name);
		Assert.Equal(0.4f, music.volume);
		// Muting and unmuting ends back at 0.4, so the music level is kept across the toggle.
		Run("press CheckSound SoundSwitch", "wait 0.2", "press CheckSound SoundSwitch");
		Assert.Equal(0.4f, music.volume);
	}

	/// <summary>
	/// The two cases are 640x960 (2:3), which is expected to fit height, and the narrower 480x960
	/// (1:2), which is expected to fit width.
	/// </summary>
	[Theory]
	[InlineData(640, 960, tk2dCameraResolutionOverride.AutoScaleMode.FitHeight)]
	[InlineData(480, 960, tk2dCameraResolutionOverride.AutoScaleMode.FitWidth)]
	public void CameraFitsTheScreen(int width, int height, tk2dCameraResolutionOverride.AutoScaleMode mode){
		NewRun("GameScene", width, height);
		Assert.Equal(mode, Obj("Main Camera").GetComponent<tk2dCamera>().resolutionOverride[0].autoScaleMode);
	}

	[Fact]
	public void BackKeyCallsExitThenQuits(){
		Run("key Escape");
		// Log lines are trimmed so that indentation or a trailing carriage return doesn't affect
		// the match.
		string[] lines = log.ToString().Split('\n').Select(l => l.Trim()).ToArray();
		int exit = System.Array.IndexOf(lines, "activity.onExit()");
		Assert.True(exit >= 0);
		// Application.Quit must appear exactly twice after onExit is logged, and quitRequested
		// shows that the quit took hold.
		Assert.Equal(2, lines.Skip(exit).Count(l => l == "Application.Quit"));
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void EyeBlinksForHalfASecondAndRedfSpins(){
		Run("press startfunc");
		// 358° is -2° wrapped into the 0 to 360 range.
		Assert.Equal(358f, Obj("star").transform.eulerAngles.z, 3);
		Run("wait 0.3");
		float turned = Obj("redf").transform.eulerAngles.z;
		Run("wait 0.0167");
		// One frame later redf has turned another -2°. For example, if turned is 10, the expected
		// angle is (10 + 358) % 360 = 8.
		Assert.Equal((turned + 358) % 360, Obj("redf").transform.eulerAngles.z, 3);
		int shown = 0, longest = 0;
		// 60 * 20 is 20 s of frames at 60 per second. The streak counter resets on each frame the
		// eye is hidden, so a longest streak of 30 frames is the half second.
		for (int frame = 0; frame < 60 * 20; frame++) {
			Engine.Frame();
			shown = Active("twinkleeye") ? shown + 1 : 0;
			longest = System.Math.Max(longest, shown);
		}
		Assert.Equal(30, longest);
	}

	[Fact]
	public void ShareSendsTheTextAndLogsTheAnswer(){
		// Share is only reachable on the dress-up screen. The same quoted text goes in as both
		// arguments, and the failure callback is the answer that gets logged.
		StartGame();
		Run("press share");
		string text = "\"#暖暖换装物语免费#(^3^)-☆嘿嘿~新衣服新发型什么的最稀饭了！\"";
		Assert.Contains("activity.openShare(" + text + ", " + text + ")", log.ToString());
		Assert.Contains("UnityShareCallBackFailed", log.ToString());
	}

	[Fact]
	public void DemoButtonsShareAndShowFeedback(){
		NewRun("Demo", 640, 960);
		// Taps are in screen pixels on 640x960. Here 275,920 hits share, which must not trigger
		// feedback.
		Run("tap 275 920");
		Assert.Contains("activity.openShare(\"分享内容\", \"标题\")", log.ToString());
		Assert.DoesNotContain("showFeedback", log.ToString());
		Run("tap 275 830");
		Assert.Contains("activity.showFeedback()", log.ToString());
	}

	[Fact]
	public void PurchaseReachesTheActivityAndFailsUnpaid(){
		// The product id after the colon is passed on, and the unpaid failure comes back.
		Run("press CallPurchases:coin_60");
		Assert.Contains("activity.purchases(\"coin_60\")", log.ToString());
		Assert.Contains("PayFailedunpaid", log.ToString());
	}

	[Fact]
	public void SettingsStoreWritesDefaultsAndKeepsToggles(){
		PlayerPrefsController prefs = PlayerPrefsController.Instance;
		// The first run has already written three key=value lines, each with the value 0.
		Assert.Equal(new[] { 0, 0, 0 }, File.ReadAllLines(PlayerPrefs.path).Select(l => int.Parse(l.Split('=')[1])));
		Assert.Equal(ReviewState.Off, prefs.reviewState);
		prefs.ChangeBgMusicState();
		prefs.ChangeReviewState();
		prefs.ChangeReviewState();
		// This is a new run after one music change and two review changes. It must read music off,
		// effects still on, and review On.
		NewRun("GameScene", 640, 960);
		prefs = PlayerPrefsController.Instance;
		Assert.Equal(AudioState.turnOff, prefs.bgMusicState);
		Assert.Equal(AudioState.turnOn, prefs.soundEffectState);
		Assert.Equal(ReviewState.On, prefs.reviewState);
	}
}
