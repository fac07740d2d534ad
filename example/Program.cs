// The host's part of the game: builds the main menu (scene 0) and the level (scene 1) from the
// scripts, loads scene 0 and plays the taps and clicks typed on its input. Art is blank sprites
// named after what they show.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Make sets the parent before the position, and the Transform parent setter keeps the world
/// position, so x and y are always world coordinates: a child made at (0, 0) under an object at (1,
/// 2) gets local position (-1, -2).
/// </summary>
public static class Program {
	/// <summary>
	/// The scene 1 gameController, set each time Level builds the scene; Screen reads it only while
	/// scene 1 is loaded.
	/// </summary>
	static gameController game;
	/// <summary>
	/// The runner object of the last level built; Screen reads its position and parent.
	/// </summary>
	static GameObject runner;

	static GameObject Make (string name, Transform parent, float x, float y) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// A root object with a w by h box collider centred on x, y; with trigger set, the physics step
	/// reports its contacts as OnTrigger messages rather than OnCollision ones.
	/// </summary>
	static GameObject Box (string name, float x, float y, float w, float h, int layer, string tag, bool trigger) {
		GameObject g = Make(name, null, x, y);
		g.layer = layer;
		g.tag = tag;
		Collider2D c = g.AddComponent<Collider2D>();
		c.size = new Vector2(w, h);
		c.isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// A solid layer 8 box from x from to x to, one unit tall with its top at y 0:
	/// Ground("Platform", 2.4, 3.6, ...) is centred at (3, -0.5) and 1.2 wide.
	/// </summary>
	static GameObject Ground (string name, float from, float to, string tag) {
		return Box(name, (from + to) / 2, -.5f, to - from, 1, 8, tag, false);
	}

	/// <summary>
	/// A sprite that carries only its name, which Screen and the tests read to tell which picture
	/// is shown.
	/// </summary>
	static Sprite S (string name) {
		Sprite s = new Sprite();
		s.name = name;
		return s;
	}

	static AudioClip Clip (string name) {
		AudioClip c = new AudioClip();
		c.name = name;
		return c;
	}

	/// <summary>
	/// The sprites are kept in the order passed, so the Sound buttons list the on pair before the
	/// off pair.
	/// </summary>
	static buttonController Button (string name, GameObject parent, int type, params string[] sprites) {
		GameObject g = Make(name, parent.transform, 0, 0);
		g.AddComponent<SpriteRenderer>();
		buttonController b = g.AddComponent<buttonController>();
		b.buttonType = type;
		b.buttons = new Sprite[sprites.Length];
		for(int i = 0; i < sprites.Length; i++){
			b.buttons[i] = S(sprites[i]);
		}
		return b;
	}

	/// <summary>
	/// Builds scene 0. The reset panel starts hidden, so GameObject.Find sees only the main panel's
	/// buttons until Reset is clicked; each objects array lists the panel the button sits on first
	/// and the other panel second.
	/// </summary>
	public static void Menu () {
		GameObject main = Make("MainPanel", null, 0, 0);
		GameObject reset = Make("ResetPanel", null, 0, 0);
		reset.SetActive(false);
		Button("Play", main, 4, "play", "play pressed");
		Button("Sound", main, 3, "on", "on pressed", "off", "off pressed").menu = true;
		Button("Reset", main, 5, "reset", "reset pressed").objects = new GameObject[]{ main, reset };
		Button("Confirm", reset, 6, "yes", "yes pressed").objects = new GameObject[]{ reset, main };
		Button("Back", reset, 5, "no", "no pressed").objects = new GameObject[]{ reset, main };
		GameObject title = Make("Title", null, 0, 1);
		title.AddComponent<Animator>();
		animDelay d = title.AddComponent<animDelay>();
		d.delay = 2;
		d.randomSpeed = true;
		d.speed = 1.5f;
	}

	/// <summary>
	/// Builds scene 1: camera, runner, the track laid out along x, and the gameController with its
	/// menus and digit slots.
	/// </summary>
	public static void Level () {
		GameObject cam = Make("Camera", null, 0, 0);
		cam.AddComponent<Camera>().orthographicSize = 1.5f;
		cam.camera.aspect = 1.5f;

		// The runner stays on layer 0, so checks masked to layer 8 never hit its own box; the box
		// reaches from y -0.01 to 0.31, just into the ground tops at 0, so the physics step counts
		// it as touching the ground beneath it.
		runner = Box("Runner", 0, .15f, .2f, .32f, 0, "Player", false);
		runner.AddComponent<Animator>();
		runner.AddComponent<AudioSource>().clip = Clip("step");
		runner.AddComponent<Rigidbody2D>();
		charController ch = runner.AddComponent<charController>();
		// Make takes world positions, so with the runner at (0, 0.15) these points sit at local
		// offsets (0, -0.15), (0.15, 0.15) and (0.12, -0.1) and then move with it; groundCheck
		// starts level with the ground tops.
		ch.groundCheck = Make("groundCheck", runner.transform, 0, 0).transform;
		ch.wallCheckTop = Make("wallCheckTop", runner.transform, .15f, .3f).transform;
		ch.wallCheckBottom = Make("wallCheckBottom", runner.transform, .12f, .05f).transform;
		// 256, layer 8 only, the layer Ground puts its boxes on.
		ch.whatIsGround = 1 << 8;
		ch.deadSound = Clip("dead");
		ch.deadBody = Make("deadBody", null, 0, 0);
		// A child 0.2 above deadBody; only the torso has a Rigidbody2D, so only it moves by
		// velocity.
		ch.deadTorso = Make("deadTorso", ch.deadBody.transform, 0, .2f);
		ch.deadTorso.AddComponent<Rigidbody2D>();

		// Along the ground: Sticky, the background segment, a Platform, the breaking platform,
		// the falling spike, a Pillar over a gap and the Enemy.
		Ground("Ground", -3, 2.4f, "Untagged");
		Box("Sticky", 1.2f, .5f, .6f, 1, 0, "Sticky", true);
		// Back is a thin trigger from y -1.62 to 0.38, tall enough to meet the runner's box; the
		// four backgrounds start 11.56 apart, at x -11.56, 0, 11.56 and 23.12.
		backController back = Box("Back", 1.8f, -.62f, .1f, 2, 0, "Untagged", true).AddComponent<backController>();
		back.character = runner;
		back.backGrounds = new GameObject[4];
		for(int i = 0; i < 4; i++){
			back.backGrounds[i] = Make("Background" + i, null, 11.56f * (i - 1), 0);
		}
		Ground("Platform", 2.4f, 3.6f, "Platform");
		Ground("Ground", 3.6f, 5, "Untagged");
		GameObject crack = Ground("BreakPlatform", 5, 6.2f, "Untagged");
		crack.AddComponent<AudioSource>().clip = Clip("crack");
		breakPlatform bp = crack.AddComponent<breakPlatform>();
		// NextBreak covers the same span as the breaking platform but starts hidden, and hidden
		// objects take no part in physics or Find.
		bp.nextBreak = Ground("NextBreak", 5, 6.2f, "Untagged");
		bp.nextBreak.SetActive(false);
		Ground("Ground", 6.2f, 8.4f, "Untagged");
		// The trigger spans x 7 to 7.4; the spike hangs above it at y 1.2.
		GameObject zone = Box("SpikeZone", 7.2f, .5f, .4f, 1, 0, "Untagged", true);
		zone.AddComponent<AudioSource>().clip = Clip("spike");
		fallSpike fs = zone.AddComponent<fallSpike>();
		fs.spike = Make("Spike", null, 7.2f, 1.2f);
		fs.spike.AddComponent<Animation>().clip = new AnimationClip();
		fs.spike.animation.clip.length = 1;
		// A thin trigger from x 8.79 to 8.81, inside the gap between the ground ending at 8.4 and
		// the next piece starting at 8.82.
		Box("Pillar", 8.8f, .5f, .02f, 1, 0, "Pillar", true);
		Ground("Ground", 8.82f, 20, "Untagged");
		// A trigger from x 17.9 to 18.1, on the last ground piece.
		Box("Enemy", 18, .5f, .2f, 1, 0, "Enemy", true);

		GameObject pause = Make("Pause", cam.transform, 0, 1.3f);
		game = pause.AddComponent<gameController>();
		game.cam = cam;
		game.character = runner.transform;
		game.pit = Make("Pit", null, 0, -1).transform;
		game.pauseMenu = Make("PauseMenu", cam.transform, 0, 0);
		Button("Resume", game.pauseMenu, 0, "resume", "resume pressed");
		Button("Restart", game.pauseMenu, 1, "restart", "restart pressed");
		Button("Sound", game.pauseMenu, 3, "on", "on pressed", "off", "off pressed");
		Button("Home", game.pauseMenu, 7, "home", "home pressed");
		game.gameOverMenu = Make("GameOverMenu", cam.transform, 0, 0);
		Button("Restart", game.gameOverMenu, 1, "restart", "restart pressed");
		Button("Home", game.gameOverMenu, 7, "home", "home pressed");
		game.brownNums = Make("BrownNums", cam.transform, 0, 0);
		game.star = Make("Star", game.gameOverMenu.transform, 0, .5f);
		game.star.AddComponent<SpriteRenderer>();
		game.stars = new Sprite[]{ S("bronze"), S("silver"), S("gold") };
		// Sprites named "0" to "9" twice over, picked by i % 10: entry 13 is named "3".
		for(int i = 0; i < 20; i++){
			game.spriteNums[i] = S((i % 10).ToString());
		}
		// Slots 0-9 show the running score, 10-19 the best and 20-29 the final score.
		GameObject[] sets = { Make("Score", cam.transform, 0, 1.3f), game.brownNums, Make("Final", game.gameOverMenu.transform, 0, 0) };
		for(int i = 0; i < 30; i++){
			// i / 10 picks the set, so slot 23 lands under Final; only slot 0 gets a different
			// name, and every slot starts showing the "0" sprite.
			game.scoreNums[i] = Make(i == 0 ? "one" : "digit", sets[i / 10].transform, 0, 0);
			game.scoreNums[i].AddComponent<SpriteRenderer>().sprite = game.spriteNums[0];
		}
	}

	public static void Load () {
		// LoadLevel only records the request. The first Frame runs whatever scene is current and
		// builds scene 0 at its end; the second runs the new scripts' Start and their first
		// updates.
		Application.levels = new System.Action[]{ Menu, Level };
		Application.LoadLevel(0);
		Application.Frame();
		Application.Frame();
	}

	public static void Tap () {
		// Frame clears Input.touches after Update, so only the first of the two frames sees this
		// touch.
		Input.touches = new Touch[]{ new Touch { phase = TouchPhase.Began } };
		Application.Frame();
		Application.Frame();
	}

	public static void Wait (float seconds) {
		// Partial frames round up: Wait(0.03) runs two frames, and a zero or negative time runs
		// none.
		for(int i = 0; i < seconds / .02f; i++){
			Application.Frame();
		}
	}

	// Press, a frame, release, a frame, and a frame more for what that loads to start.
	public static bool Click (string name) {
		// Find skips inactive objects, so a button on a hidden panel or menu gives false.
		GameObject g = GameObject.Find(name);
		if(!g){
			return false;
		}
		// SendMessage reaches every script on the object that has a method of that name.
		g.SendMessage("OnMouseDown");
		Application.Frame();
		g.SendMessage("OnMouseUp");
		Application.Frame();
		Application.Frame();
		return true;
	}

	// The digits that slots from to from+9 show, left to right.
	static string Digits (int from) {
		List<GameObject> shown = new List<GameObject>();
		for(int i = from; i < from + 10; i++){
			// Hidden slots are left out and the rest are ordered by local x, so three shown slots
			// at x -0.14, 0 and 0.14 with sprites 1, 0 and 5 read "105".
			if(game.scoreNums[i].activeInHierarchy){
				shown.Add(game.scoreNums[i]);
			}
		}
		shown.Sort((a, b) => a.transform.localPosition.x.CompareTo(b.transform.localPosition.x));
		string s = "";
		foreach(GameObject g in shown){
			s += g.GetComponent<SpriteRenderer>().sprite.name;
		}
		return s;
	}

	public static string Screen () {
		string s = "level " + Application.loadedLevel + ": ";
		if(Application.loadedLevel == 0){
			// Whichever panel is found decides the text; the Sound button named here is the
			// menu's, the only one in scene 0.
			s += GameObject.Find("MainPanel") ? "main panel, Sound button " + GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite.name : "reset panel";
		}else{
			// Two decimals in the invariant culture, so the output reads "0.07" whatever the
			// machine's locale.
			s += "runner x " + runner.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture);
			if(runner.transform.parent){
				s += " riding " + runner.transform.parent.gameObject.name;
			}
			s += "; score " + Digits(0);
			if(GameObject.Find("Spike").animation.isPlaying){
				s += "; spike falling";
			}
			// Find returns only active objects, so this reports the dropped platform only once
			// NextBreak is shown.
			if(GameObject.Find("NextBreak")){
				s += "; platform dropped";
			}
			if(game.pauseMenu.activeSelf){
				s += "; pause menu";
			}
			if(game.gameOverMenu.activeSelf){
				s += "; game over, final " + Digits(20) + ", " + (game.star.activeSelf ? "star " + game.star.GetComponent<SpriteRenderer>().sprite.name : "no star");
			}
			if(game.brownNums.activeSelf){
				s += "; best " + Digits(10);
			}
		}
		return s + "; sound " + (AudioListener.volume > 0 ? "on" : "off");
	}

	public static void Main () {
		Load();
		System.Console.WriteLine(Screen());
		string line;
		while((line = System.Console.ReadLine()) != null){
			// The split makes at most two parts, so "click" keeps a name with spaces whole, while
			// "tap now" or "wait x" fail their checks and fall through to unknown command.
			string[] w = line.Trim().Split(' ', 2);
			float t;
			// Blank lines print nothing; a failed click or an unknown command prints its message
			// with no screen line, and the loop ends when input runs out.
			if(w[0] == ""){
				continue;
			}else if(w[0] == "tap" && w.Length == 1){
				Tap();
			}else if(w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out t)){
				Wait(t);
			}else if(w[0] == "click" && w.Length == 2){
				if(!Click(w[1])){
					System.Console.WriteLine("no shown object named " + w[1]);
					continue;
				}
			}else{
				System.Console.WriteLine("unknown command: " + line);
				continue;
			}
			System.Console.WriteLine(Screen());
		}
	}
}
