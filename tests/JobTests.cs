// One test a job of shared/jobs.md through the example's commands, then the rules the jobs rest on.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor restarts the example every time.
/// The shared static engine state is why the assembly turns off parallel runs.
/// </summary>
public class JobTests {
	readonly StringWriter output = new StringWriter();

	public JobTests () {
		// Output is redirected before Start, so what the first frame prints is in the buffer for
		// the test's first Run.
		Console.SetOut(output);
		Example.Start();
	}

	// Plays the lines and returns what was printed since the last call.
	string Run (params string[] lines) {
		// Each line goes through Example.Run, so a test sees exactly what a typed command would
		// do.
		foreach (string line in lines) Example.Run(line);
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	static string Texture (string name) {
		// GameObject.Find sees only active objects, so the named object must be shown.
		return GameObject.Find(name).GetComponent<GUITexture>().texture.name;
	}

	static Transform Camera () { return GameObject.Find("Main Camera").transform; }

	[Fact]
	public void MainMenuOpensWithMusicFadeAndPushAndQuitsOnAndroidBack () {
		// Run with no lines only returns what Start printed during the first frame.
		Assert.Contains("Main Camera plays menu_music", Run());
		Assert.Contains("Main Camera plays once whoosh", Run("wait 0.5"));
		// look runs no frame, so this reads the fade as the 0.5 s wait left it.
		Assert.Contains("texture fade at (0, 0, 800, 480) alpha 0.84", Run("look"));
		Assert.DoesNotContain("pushed", Run("wait 2.4"));
		// Counting Start's frame, 146 frames pass without a push and the push comes within the
		// next 5, along x with force 1000.
		Assert.Contains("white pushed by force (1000.0, 0.0, 0.0)", Run("wait 0.1"));
		Run("key Escape");
		Assert.False(Engine.quit);
		// Escape quits only once the platform is Android; the platform command runs no frame,
		// while the key command does.
		Assert.Contains("quit", Run("platform Android", "key Escape"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SoundToggleIsStoredAndReadAgainWhenTheMenuLoads () {
		// Reset emptied the prefs, so this 1 was written during the first frame.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, AudioListener.volume);
		string off = Run("click sound");
		Assert.Contains("listener volume 0", off);
		// The pressed look shows during the click's frame, and the plain off look is left after
		// it.
		Assert.Contains("sound shows texture sound_off_pressed", off);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_off", Texture("sound"));
		// Loading the menu again reads the stored 0 back, so volume and texture stay off.
		Run("load MainMenu");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("sound_off", Texture("sound"));
		Assert.Contains("sound shows texture sound_on_pressed", Run("click sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("sound_on", Texture("sound"));
	}

	[Fact]
	public void StoredSoundOtherThanOneIsOffAndOnAndroidOnlyTheTouchToggles () {
		// Prefs survive a level load, since only Reset clears them, so the menu reads this 2 when
		// it builds.
		PlayerPrefs.SetInt("sound", 2);
		Run("load MainMenu");
		Assert.Equal(0f, AudioListener.volume);
		// On Android the mouse click leaves the stored value as it was. The touch pair toggles it,
		// and since a stored value other than 1 counts as off, it turns sound on.
		Run("platform Android", "click sound");
		Assert.Equal(2, PlayerPrefs.GetInt("sound"));
		Run("touch sound began", "touch sound ended");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("sound_on", Texture("sound"));
	}

	[Fact]
	public void MenuButtonLooksPressedWhileTouchedOrHovered () {
		// The pressed look and the click sound come on Began; the plain look is back after Ended.
		string began = Run("touch rating began");
		Assert.Contains("rating shows texture rating_pressed", began);
		Assert.Contains("rating plays once click", began);
		Run("touch rating ended");
		Assert.Equal("rating", Texture("rating"));
		Assert.Contains("more shows texture more_pressed", Run("click more"));
		Assert.Equal("more", Texture("more"));
	}

	[Fact]
	public void PracticeAndTwoPlayersShowTheSplashAndLoadTheGameOneSecondLater () {
		Assert.Contains("splash shown", Run("click 2player"));
		Assert.False(Button_Click_Listener.is_Oneplayer);
		// wait 0.9 runs 45 frames without a load; 5 more reach one second, and Run's extra frame
		// loads the recorded level.
		Assert.DoesNotContain("level loaded", Run("wait 0.9"));
		Assert.Contains("level loaded: game", Run("wait 0.1"));
		Run("load MainMenu", "click practice", "wait 1");
		Assert.True(Button_Click_Listener.is_Oneplayer);
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void SplashWaitDoesNotEndWhileTimeIsStopped () {
		// With time scale 0, deltaTime is 0, so engine time stands still and the wait before
		// loading never ends.
		Time.timeScale = 0;
		Run("click practice", "wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesAndRatingOpenTheStore () {
		Assert.Contains("open url https://play.google.com/store/apps/dev?id=", Run("click more"));
		Assert.Contains("open url https://play.google.com/store/apps/details?id=com.example.poolgame", Run("click rating"));
	}

	[Fact]
	public void CreditsRunTheCameraAndEscapeOrAFinishedTapReturns () {
		Assert.Contains("Main Camera plays animation Menu_camera_creditsRun", Run("click credits"));
		Assert.Contains("level loaded: MainMenu", Run("load credits", "key Escape"));
		// Began alone doesn't leave credits; the tap counts only when it ends.
		Assert.DoesNotContain("MainMenu", Run("load credits", "touch credits began"));
		Assert.Contains("level loaded: MainMenu", Run("touch credits ended"));
	}

	[Fact]
	public void MoreGamesListScrollsWithinItsContentOpensLinksAndGoesBack () {
		Run("load MoreGames");
		Assert.Contains("label Game 4", Run("look"));
		// A click at (700, 150) opens the first game's link. After a touch scroll of 1000, (700,
		// 110) opens the second. Scrolling back by 1000 and clicking (10, 10) returns to the menu.
		Assert.Contains("open url https://example.com/game1", Run("gui 700 150"));
		Assert.Contains("open url https://example.com/game2", Run("touch MoreGames moved 0 1000", "gui 700 110"));
		Assert.Contains("level loaded: MainMenu", Run("touch MoreGames moved 0 -1000", "gui 10 10"));
		Assert.Contains("level loaded: MainMenu", Run("load MoreGames", "platform Android", "key Escape"));
	}

	[Fact]
	public void GameStartsWithTheBallOnItsSpotAndTheCameraOrbitingIt () {
		// practice loads the game after its one-second splash.
		Assert.Contains("GameMusic plays game_music", Run("click practice", "wait 1"));
		GameObject white = GameObject.Find("white");
		Assert.Equal("(0.0, 1.0, -30.0)", white.transform.position.ToString());
		Assert.Equal("(0.0, 0.0, 0.0)", white.rigidbody.velocity.ToString());
		// The camera starts 100 units behind the ball along z.
		Assert.Equal("(0.0, 1.0, -130.0)", Camera().position.ToString());
		Run("axis 18 0");
		// 18 units of Mouse X turn the camera a quarter turn about the ball, to 100 units along
		// negative x.
		Assert.Equal("(-100.0, 1.0, -30.0)", Camera().position.ToString());
		Run("axis 0 -100");
		// A Mouse Y of -100 would go past the limit, so the pitch stops at 80 degrees, the upper
		// limit ClampAngle is tested with below.
		Assert.Equal(80f, Camera().eulerAngles.x, 3);
		Run("platform Android", "axis 18 0");
		// On Android the mouse axes no longer turn the camera, so yaw stays at 90; only a drag on
		// the pad, here 18 units, adds the next quarter turn.
		Assert.Equal(90f, Camera().eulerAngles.y, 3);
		Run("touch pad moved 18 0");
		Assert.Equal(180f, Camera().eulerAngles.y, 3);
		string back = Run("click pause", "key Escape");
		Assert.Contains("splash shown", back);
		Assert.Contains("level loaded: MainMenu", back);
		// Leaving for the menu restores time scale 1, though pause had set it to 0.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ClampAngleWrapsOneTurnThenClamps () {
		// -380 + 360 = -20, at the lower limit; 370 - 360 = 10, inside; 100 and -30 need no wrap
		// and clamp to 80 and -20.
		Assert.Equal(-20f, MouseOrbit.ClampAngle(-380, -20, 80));
		Assert.Equal(10f, MouseOrbit.ClampAngle(370, -20, 80));
		Assert.Equal(80f, MouseOrbit.ClampAngle(100, -20, 80));
		Assert.Equal(-20f, MouseOrbit.ClampAngle(-30, -20, 80));
	}

	[Fact]
	public void ShootPushesTheBallAlongTheCameraWithTheChargedPower () {
		Run("load game", "axis 18 0", "touch shoot began", "touch shoot moved");
		whiteball ball = GameObject.Find("white").GetComponent<whiteball>();
		// Two touched frames at powerStep 100 give 200; the camera's yaw of 90 turns the push from
		// z to x.
		Assert.Equal(200f, ball.power);
		Assert.Contains("white pushed by force (400.0, 0.0, 0.0)", Run("touch shoot ended"));
		Assert.Equal(0f, ball.power);
	}

	[Fact]
	public void ShotPowerStopsAtItsMaximum () {
		Run("load game");
		// 30 steps of 100 would reach 3000, but Force clamps at maxPower 1000; with the camera
		// unturned, the push goes along z.
		for (int i = 0; i < 30; i++) Run("touch shoot moved");
		Assert.Contains("white pushed by force (0.0, 0.0, 1000.0)", Run("touch shoot ended"));
	}

	[Fact]
	public void PauseResumeMainMenuRestartAndRetry () {
		Run("load game");
		string paused = Run("click pause");
		Assert.Contains("time scale 0", paused);
		Assert.Contains("pause dialog shown", paused);
		Assert.Contains("mainmenu plays animation", paused);
		Assert.Contains("Ads_StartApp shows an ad", paused);
		string resumed = Run("click resume");
		Assert.Contains("time scale 1", resumed);
		Assert.Contains("pause dialog hidden", resumed);
		Run("click pause");
		// A second click on pause hides the dialog again and gives back time scale 1.
		Assert.Contains("pause dialog hidden", Run("click pause"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("pause dialog shown", Run("click pause"));
		Run("click resume");
		Assert.Contains("pause dialog shown", Run("click pause"));
		string menu = Run("click mainmenu");
		Assert.Contains("splash shown", menu);
		Assert.Contains("time scale 1", menu);
		Assert.Contains("level loaded: MainMenu", menu);
		Run("load game", "click pause");
		string restart = Run("click restart");
		Assert.Contains("pause dialog hidden", restart);
		Assert.Contains("Ads_StartApp shows an ad", restart);
		Assert.Contains("level loaded: game", restart);
		Assert.Equal(1f, Time.timeScale);
		// The game over window starts hidden and Named skips hidden objects, so the window must be
		// shown before retry can be clicked.
		Run("send GameOver GameOverShow");
		string retry = Run("click retry");
		Assert.Contains("gameover hidden", retry);
		Assert.Contains("Ads_StartApp shows an ad", retry);
		Assert.Contains("level loaded: game", retry);
	}

	[Fact]
	public void TopCameraLooksDownOnTheBallThenTheOrbitTakesItBack () {
		Run("load game");
		Assert.Contains("camtop plays animation camviewslide", Run("click camtop"));
		// Top view puts the camera at the ball's (0, 1, -30) plus the orbit distance of 100
		// straight up, looking down at 90 degrees. With the orbit disabled, the axis below doesn't
		// move it.
		Assert.Equal("(0.0, 101.0, -30.0)", Camera().position.ToString());
		Assert.Equal(90f, Camera().eulerAngles.x);
		Run("axis 18 0");
		Assert.Equal("(0.0, 101.0, -30.0)", Camera().position.ToString());
		Run("click camtop");
		Assert.Equal("(0.0, 1.0, -130.0)", Camera().position.ToString());
	}

	[Fact]
	public void GameOverWindowShowsAndHidesWithItsChildren () {
		Run("load game");
		// SetActiveRecursively changes the parent first, then its children.
		Assert.Contains("gameover shown\nretry shown", Run("send GameOver GameOverShow"));
		Assert.Contains("gameover hidden\nretry hidden", Run("send GameOver GameOverHide"));
	}

	[Fact]
	public void ResultSoundPlaysVictoryOrDefeatFromTheStart () {
		Run("load game");
		// send turns "true" into a bool; false switches from victory to defeat, stopping victory
		// first.
		Assert.Contains("result plays victory at volume 0.9", Run("send result playSoundOfVictory true"));
		Assert.Contains("result stops victory\nresult plays defeat at volume 0.6", Run("send result playSoundOfVictory false"));
		Assert.Contains("result stops defeat", Run("send result resetGame"));
		Assert.False(GameObject.Find("result").audio.isPlaying);
	}

	[Fact]
	public void MusicStartsAndStopsAndStopMusicMutesEverything () {
		// The two-word name resolves to the camera through Named's longest-first search.
		Assert.Contains("Main Camera stops menu_music", Run("send Main Camera MainMenuMusicOff"));
		Run("send Music StopMusic");
		// StopMusic turns the listener volume down to 0; PlayMusic brings it back to 1.
		Assert.Equal(0f, AudioListener.volume);
		Run("send Music PlayMusic");
		Assert.Equal(1f, AudioListener.volume);
		Run("load game");
		Assert.Contains("GameMusic stops game_music", Run("send GameMusic GameMusicOff"));
		Assert.Contains("GameMusic plays game_music", Run("send GameMusic GameMusicOn"));
	}
}
