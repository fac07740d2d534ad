/*
 * Each test builds the game's scenes through Program, plays them with taps, clicks, waits and
 * single frames, and checks objects, recorded sounds, stored prefs and the static fields of
 * charController and gameController. PlayerPrefs persists in a file from one test to the next, so
 * tests clear or set the keys they rely on and begin by loading a scene. Level clears the stored
 * sound and best, can store a best, and plays from the main menu; Put places the runner and Die
 * runs it into the Enemy.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the start's scenes in the stand-in and plays them with taps, clicks and frames.
public class GameTests {

	/// <summary>
	/// Looked up by name on each use, so it gives the runner of the scene now loaded.
	/// </summary>
	static GameObject runner { get { return GameObject.Find("Runner"); } }
	/// <summary>
	/// The gameController of the scene now loaded, found through its Pause object.
	/// </summary>
	static gameController game { get { return GameObject.Find("Pause").GetComponent<gameController>(); } }

	static void Level () {
		Level(-1);
	}

	/// <summary>
	/// A negative best stores none. Deleting both keys first keeps values written by earlier tests
	/// out, and Click's last frame lets the level's scripts run Start before the test goes on.
	/// </summary>
	static void Level (float best) {
		PlayerPrefs.DeleteKey("sound");
		PlayerPrefs.DeleteKey("highScore");
		if(best >= 0){
			PlayerPrefs.SetFloat("highScore", best);
		}
		Program.Load();
		Assert.True(Program.Click("Play"));
	}

	/// <summary>
	/// y 0.15 is where Level puts the runner; zeroing the velocity and running one frame lets the
	/// ground checks and triggers see the new place before the test acts.
	/// </summary>
	static void Put (float x) {
		runner.transform.position = new Vector3(x, .15f, 0);
		runner.rigidbody2D.velocity = new Vector2(0, 0);
		Application.Frame();
	}

	/// <summary>
	/// At 17.78 the runner's box spans 17.68 to 17.88, just short of the Enemy trigger at 17.9, so
	/// the step from one tap carries it in.
	/// </summary>
	static void Die () {
		Put(17.78f);
		Program.Tap();
		Assert.True(charController.dead);
	}

	[Fact]
	public void StartPlaysTypedCommands () {
		PlayerPrefs.DeleteKey("sound");
		StringWriter o = new StringWriter();
		System.Console.SetOut(o);
		// Two accepted commands, one click on nothing and one unknown command give five output
		// lines, counting the start screen.
		System.Console.SetIn(new StringReader("click Play\ntap\nclick Nothing\nfly\n"));
		Program.Main();
		string[] lines = o.ToString().Split('\n');
		Assert.StartsWith("level 0: main panel", lines[0]);
		Assert.StartsWith("level 1: runner x 0.00; score 0", lines[1]);
		Assert.StartsWith("level 1: runner x 0.07; score 1", lines[2]);
		Assert.Equal("no shown object named Nothing", lines[3]);
		Assert.Equal("unknown command: fly", lines[4]);
	}

	[Fact]
	public void MenuSoundFollowsStoredSettingAndClick () {
		// Stored before loading, so the menu starts muted with its Sound button on the off sprite.
		PlayerPrefs.SetInt("sound", 0);
		Program.Load();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite.name);
		Program.Click("Sound");
		Assert.Equal("on", GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("sound", 0));
		Assert.Equal(1, AudioListener.volume);
		Program.Load();
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SceneButtonsLoadAndRestartStartsOver () {
		Level();
		Assert.Equal(1, Application.loadedLevel);
		Program.Tap();
		Program.Click("Pause");
		Program.Click("Restart");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, charController.currentScore);
		Assert.False(gameController.paused);
		Assert.Equal(1, Time.timeScale);
		Die();
		// This outlasts the delay before the game over menu shows, so its Restart can be clicked.
		Program.Wait(.3f);
		Program.Click("Restart");
		Assert.False(charController.dead);
		Program.Click("Pause");
		Program.Click("Home");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ResetShowsConfirmAndConfirmDeletesBest () {
		Program.Load();
		// Stored after loading, so only Confirm can have removed it; the default -1 shows the key
		// is gone.
		PlayerPrefs.SetFloat("highScore", 5);
		Program.Click("Reset");
		Assert.NotNull(GameObject.Find("ResetPanel"));
		Assert.Null(GameObject.Find("MainPanel"));
		Program.Click("Confirm");
		Assert.Equal(-1, PlayerPrefs.GetFloat("highScore", -1));
		Assert.NotNull(GameObject.Find("MainPanel"));
		Assert.Null(GameObject.Find("ResetPanel"));
	}

	[Fact]
	public void PressDraggedOffDoesNothing () {
		Program.Load();
		GameObject play = GameObject.Find("Play");
		play.SendMessage("OnMouseDown");
		Application.Frame();
		// The pointer leaves between press and release; the 0.1 s wait leaves time for a load, and
		// the scene is expected to still be 0.
		play.SendMessage("OnMouseExit");
		play.SendMessage("OnMouseUp");
		Program.Wait(.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TapStepsAndScores () {
		Level();
		Program.Tap();
		Assert.Equal(1, charController.currentScore);
		Assert.True(runner.transform.position.x > 0);
		Assert.Equal("step", runner.GetComponent<AudioSource>().played[0].name);
		Assert.True(runner.GetComponent<Animator>().GetBool("rightStep"));
		Program.Wait(1);
		Assert.InRange(runner.rigidbody2D.velocity.x, 0, .1f);
	}

	[Fact]
	public void SpeedIsTenAtMost () {
		Level();
		runner.rigidbody2D.velocity = new Vector2(12, 0);
		Program.Tap();
		// Set to 10, then one physics step of decay at rate 11.
		Assert.Equal(7.8f, runner.rigidbody2D.velocity.x, 3);
	}

	[Fact]
	public void TapAgainstWallOrOffGroundIsUsedUp () {
		Level();
		GameObject wall = new GameObject("Wall");
		wall.layer = 8;
		wall.AddComponent<Collider2D>().size = new Vector2(.1f, .3f);
		// The wall box spans x 0.13 to 0.23 and y 0.05 to 0.35 on the ground layer, covering the
		// point where wallCheckTop starts, (0.15, 0.3).
		wall.transform.position = new Vector3(.18f, .2f, 0);
		Program.Tap();
		wall.SetActive(false);
		Program.Wait(.1f);
		// x 8.6 is over the gap from 8.4 to 8.82, so there is no ground box right under
		// groundCheck at (8.6, 0).
		Put(8.6f);
		Program.Tap();
		Put(0);
		Program.Wait(.1f);
		Assert.Equal(0, charController.currentScore);
		Assert.Empty(runner.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void TapsWhilePausedAreDropped () {
		Level();
		Program.Click("Pause");
		// Time stands still while paused, and the tap is expected not to be kept for after Resume.
		Program.Tap();
		Program.Click("Resume");
		Program.Wait(.1f);
		Assert.Equal(0, charController.currentScore);
	}

	[Fact]
	public void DeathThrowsTorsoAndRemovesRunner () {
		Level();
		Die();
		// One more frame, after which the body is expected at the place of death and the runner
		// far off.
		Application.Frame();
		GameObject body = GameObject.Find("deadBody");
		Assert.InRange(body.transform.position.x, 17.8f, 17.9f);
		Assert.True(GameObject.Find("deadTorso").rigidbody2D.velocity.y >= 10);
		Assert.True(runner.transform.position.x < -99);
		Assert.Equal("dead", runner.GetComponent<AudioSource>().played[runner.GetComponent<AudioSource>().played.Count - 1].name);
	}

	[Fact]
	public void PillarKillsOnlyWhileGrounded () {
		Level();
		Put(8.5f);
		runner.rigidbody2D.velocity = new Vector2(5, 0);
		// Crossing the pillar at speed over the gap must not kill; moving the pillar 0.15 ahead of
		// the runner, over ground, and stepping into it must.
		Program.Wait(.2f);
		Assert.True(runner.transform.position.x > 8.8f);
		Assert.False(charController.dead);
		GameObject.Find("Pillar").transform.position = new Vector3(runner.transform.position.x + .15f, .5f, 0);
		Program.Tap();
		Assert.True(charController.dead);
	}

	[Fact]
	public void GodModeSurvivesEnemy () {
		Level();
		runner.GetComponent<charController>().godMode = true;
		Put(17.8f);
		Program.Tap();
		Assert.False(charController.dead);
	}

	[Fact]
	public void RidesStickyAndPlatformNearItsCentre () {
		Level();
		// Five taps reach Sticky, two more leave it and four more reach the Platform.
		for(int i = 0; i < 5; i++){
			Program.Tap();
		}
		Assert.Equal("Sticky", runner.transform.parent.gameObject.name);
		Program.Tap();
		Program.Tap();
		Assert.Null(runner.transform.parent);
		for(int i = 0; i < 4; i++){
			Program.Tap();
		}
		Assert.Equal("Platform", runner.transform.parent.gameObject.name);
		// The first step after landing scores nothing.
		float score = charController.currentScore;
		Program.Tap();
		Assert.Equal(score, charController.currentScore);
		// At 3.65, past the Platform's centre of 3, the runner is expected to be let go even
		// though its box, 3.55 to 3.75, still overlaps the Platform's end at 3.6.
		Put(3.65f);
		Assert.Null(runner.transform.parent);
	}

	[Fact]
	public void CameraAndPitFollowRunnerAndScoreIsDrawn () {
		Level();
		Program.Tap();
		Program.Tap();
		Vector3 r = runner.transform.position;
		Vector3 c = GameObject.Find("Camera").transform.position;
		// Size 1.5 and aspect 1.5: the runner sits 0.3 from the left and 0.9 from the bottom.
		Assert.Equal(r.x + 2.25f - .3f, c.x, 3);
		Assert.Equal(r.y + 1.5f - .9f, c.y, 3);
		Assert.Equal(r.x, GameObject.Find("Pit").transform.position.x, 3);
		Assert.Equal("2", game.scoreNums[0].GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void ThreeDigitScoreIsCentred () {
		Level();
		// Set directly, then one frame for the gameController to redraw; the digits are expected
		// 0.14 apart and centred on 0, at -0.14, 0 and 0.14.
		charController.currentScore = 105;
		Application.Frame();
		for(int i = 0; i < 3; i++){
			Assert.Equal((i - 1) * .14f, game.scoreNums[i].transform.localPosition.x, 3);
			Assert.Equal("105"[i].ToString(), game.scoreNums[i].GetComponent<SpriteRenderer>().sprite.name);
		}
	}

	[Fact]
	public void PauseStopsTimeAndResumeUndoesIt () {
		// A stored best of 7 is expected in slot 10 while the pause menu shows it.
		Level(7);
		Program.Click("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(game.pauseMenu.activeSelf);
		Assert.True(game.brownNums.activeSelf);
		Assert.Equal("7", game.scoreNums[10].GetComponent<SpriteRenderer>().sprite.name);
		Program.Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(game.pauseMenu.activeSelf);
		Assert.False(game.brownNums.activeSelf);
	}

	[Fact]
	public void NoPauseAfterDeath () {
		Level();
		Die();
		Program.Click("Pause");
		Assert.False(gameController.paused);
	}

	[Fact]
	public void InGameSoundToggleIsStoredAndApplied () {
		Level();
		Program.Click("Pause");
		Program.Click("Sound");
		Assert.False(gameController.sound);
		Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
		// Set back by hand; the next frame is expected to mute it again from the stored setting.
		AudioListener.volume = 1;
		Application.Frame();
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void GameOverShowsFinalScoreAndStoresNewBest () {
		Level();
		Program.Tap();
		Program.Tap();
		Die();
		// The menu is expected between 0.16 and 0.22 s after death; the two taps and the fatal
		// step score 3, which beats the absent best and so is stored.
		Program.Wait(.16f);
		Assert.False(game.gameOverMenu.activeSelf);
		Program.Wait(.06f);
		Assert.True(game.gameOverMenu.activeSelf);
		Assert.Equal("3", game.scoreNums[20].GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(game.brownNums.activeSelf);
		Assert.False(game.star.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetFloat("highScore", 0));
		Program.Load();
		Program.Click("Play");
		Program.Click("Pause");
		Assert.Equal("3", game.scoreNums[10].GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void StarsForFiftyHundredTwentyAndThreeHundred () {
		float[] scores = { 49, 50, 120, 300 };
		string[] stars = { null, "bronze", "silver", "gold" };
		for(int i = 0; i < 4; i++){
			Level();
			Die();
			// Set after death and before the game over screen, so the screen rates this score: 49
			// gives no star, 50 bronze, 120 silver and 300 gold.
			charController.currentScore = scores[i];
			Program.Wait(.3f);
			Assert.Equal(stars[i], game.star.activeSelf ? game.star.GetComponent<SpriteRenderer>().sprite.name : null);
		}
	}

	[Fact]
	public void BestIsStoredOnlyWhenBeaten () {
		Level(10);
		// The single scoring step before death doesn't beat 10, so 10 stays stored and slots 10
		// and 11 read 1 and 0.
		Die();
		Program.Wait(.3f);
		Assert.Equal(10, PlayerPrefs.GetFloat("highScore", 0));
		Assert.Equal("10", game.scoreNums[10].GetComponent<SpriteRenderer>().sprite.name + game.scoreNums[11].GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void BreakingPlatformDropsAfterBreakTime () {
		Level();
		// x 5.6 is on the breaking platform, 5 to 6.2; the crack is expected between 2.7 and 2.9 s
		// of standing there, and NextBreak 0.2 s later with the platform moved far off.
		Put(5.6f);
		AudioSource crack = GameObject.Find("BreakPlatform").GetComponent<AudioSource>();
		Program.Wait(2.7f);
		Assert.Empty(crack.played);
		Program.Wait(.2f);
		Assert.Single(crack.played);
		Assert.Null(GameObject.Find("NextBreak"));
		Program.Wait(.2f);
		Assert.True(crack.transform.position.x < -99);
		Assert.NotNull(GameObject.Find("NextBreak"));
	}

	[Fact]
	public void SteppingOffCancelsBreakOnlyBeforeSound () {
		Level();
		Put(5.6f);
		// Stepping off after 2 s, before the crack, is expected to cancel the break; stepping off
		// after 2.9 s, past the crack, is not.
		Program.Wait(2);
		Put(4);
		Program.Wait(3);
		Assert.Null(GameObject.Find("NextBreak"));
		Put(5.6f);
		Program.Wait(2.9f);
		Put(4);
		Program.Wait(.3f);
		Assert.NotNull(GameObject.Find("NextBreak"));
	}

	[Fact]
	public void HiddenBreakingPlatformStartsHidden () {
		Level();
		GameObject p = new GameObject("Hidden");
		breakPlatform b = p.AddComponent<breakPlatform>();
		// The platform is made after the scene loads, so the next frame runs its Start, which is
		// expected to hide it and its NextBreak.
		b.hide = true;
		b.nextBreak = new GameObject("HiddenNext");
		Application.Frame();
		Assert.False(p.activeSelf);
		Assert.False(b.nextBreak.activeSelf);
	}

	[Fact]
	public void SpikeFallsAndNotAgainWhilePlaying () {
		Level();
		// The runner stands inside the zone, x 7 to 7.4; the spike's one-second clip decides when
		// the sound may play again: once within 0.9 s and a second time by 1.1 s.
		Put(7.2f);
		Application.Frame();
		Application.Frame();
		Animation spike = GameObject.Find("Spike").animation;
		AudioSource zone = GameObject.Find("SpikeZone").GetComponent<AudioSource>();
		Assert.True(spike.isPlaying);
		Program.Wait(.9f);
		Assert.Single(zone.played);
		Program.Wait(.2f);
		Assert.Equal(2, zone.played.Count);
	}

	[Fact]
	public void BackgroundSegmentAndBackgroundsMoveOn () {
		Level();
		GameObject back = GameObject.Find("Back");
		float[] x = new float[4];
		for(int i = 0; i < 4; i++){
			x[i] = GameObject.Find("Background" + i).transform.position.x;
		}
		for(int i = 0; i < 4; i++){
			// Each pass puts the runner on Back's new place. Back is expected to move 11.56 ahead
			// each time and the backgrounds by 34.68, three spacings, in turn: Background1 twice,
			// 2 and 3 once, and 0 not at all.
			Put(back.transform.position.x);
			Application.Frame();
		}
		Assert.Equal(1.8f + 4 * 11.56f, back.transform.position.x, 2);
		Assert.Equal(x[0], GameObject.Find("Background0").transform.position.x);
		Assert.Equal(x[1] + 2 * 34.68f, GameObject.Find("Background1").transform.position.x, 2);
		Assert.Equal(x[2] + 34.68f, GameObject.Find("Background2").transform.position.x, 2);
		Assert.Equal(x[3] + 34.68f, GameObject.Find("Background3").transform.position.x, 2);
	}

	[Fact]
	public void AnimDelayHoldsThenSetsSpeed () {
		Program.Load();
		Animator title = GameObject.Find("Title").GetComponent<Animator>();
		// Held at 0 through the 2 s delay, then a speed from 0.5 to 1.5.
		Assert.Equal(0, title.speed);
		Program.Wait(2.1f);
		Assert.InRange(title.speed, .5f, 1.5f);
	}

	[Fact]
	public void AnimDelayWithNoDelaySetsSpeedAtOnce () {
		Program.Load();
		GameObject g = new GameObject("Deco");
		g.AddComponent<Animator>();
		animDelay d = g.AddComponent<animDelay>();
		// Without the random delay, the set speed of 2 is expected from the first frame.
		d.randomDelay = false;
		d.speed = 2;
		Application.Frame();
		Assert.Equal(2, g.GetComponent<Animator>().speed);
	}
}
