// The example does the engine's part: it builds each scene with the objects and inspector values
// the scripts expect, loads MainMenu, then plays one typed command a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;

public static class Example {
	/// <summary>
	/// Runs the first frame, then one command per input line until a script calls Application.Quit
	/// or input ends; each command runs its own frames inside Run.
	/// </summary>
	static void Main () {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>
	/// The tests also call this at the start of each case. Reset empties the scene, prefs and time
	/// scale, and the builders are registered by level name. LoadLevel only records MainMenu, so
	/// the Frame call is what builds it and runs Awake and then the first Start and Update.
	/// </summary>
	public static void Start () {
		Engine.Reset();
		Engine.scenes["MainMenu"] = MainMenu;
		Engine.scenes["game"] = Game;
		Engine.scenes["credits"] = Credits;
		Engine.scenes["MoreGames"] = MoreGamesList;
		Application.LoadLevel("MainMenu");
		Engine.Frame();
	}

	public static void Run (string line) {
		// Words are split on spaces with empty ones dropped, so repeated spaces don't matter and a
		// blank line does nothing.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string[] rest;
		GameObject g;
		if (w.Length == 0) return;
		try {
			switch (w[0]) {
			case "click":
				if ((g = Named(w, false, out rest)) == null) return;
				// A click is the whole mouse sequence in one frame, from enter to exit;
				// DontRequireReceiver keeps objects without these handlers silent.
				Mouse(g, "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit");
				break;
			case "touch":
				if ((g = Named(w, false, out rest)) == null) return;
				// Parsed ignoring case, so "touch sound began" works; an unknown phase throws
				// ArgumentException and reaches the catch below.
				TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), rest[0], true);
				// The two optional numbers after the phase become both this frame's mouse axes and
				// the touch's deltaPosition.
				Input.mouse = rest.Length > 2 ? new Vector2(Number(rest[1]), Number(rest[2])) : Vector2.zero;
				GUITexture t = g.GetComponent<GUITexture>();
				// The touch lands in the middle of the object's GUITexture, or of the 800 x 480
				// screen when it has none: for pad, with inset (0, 0, 280, 400), that is (140,
				// 200).
				Rect r = t ? t.pixelInset : new Rect(0, 0, Screen.width, Screen.height);
				Input.touches = new[] { new Touch { phase = phase, position = new Vector2(r.x + r.width / 2, r.y + r.height / 2), deltaPosition = Input.mouse } };
				// Began and Ended also send the mouse events, so scripts that read either input
				// see the touch; Moved only sets Input.touches.
				if (phase == TouchPhase.Began) Mouse(g, "OnMouseEnter", "OnMouseDown");
				if (phase == TouchPhase.Ended) Mouse(g, "OnMouseUp", "OnMouseExit");
				break;
			// The point uses OnGUI's coordinates, with the origin at the top left, and GUI.Button
			// answers it only during the next frame.
			case "gui": Engine.click = new Vector2(Number(w[1]), Number(w[2])); break;
			case "axis": Input.mouse = new Vector2(Number(w[1]), Number(w[2])); break;
			case "key": Input.keyUp = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true); break;
			case "wait":
				// Each frame is 0.02 s. The loop runs one frame fewer than the count and the Frame
				// after the switch runs the last, so "wait 0.5" gives 25 frames; a count of 0 or 1
				// still runs that one frame.
				for (int i = (int)Math.Round(Number(w[1]) / 0.02f); i > 1; i--) Engine.Frame();
				break;
			case "platform":
				// Only sets the platform and returns, so no frame runs until the next command.
				Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1], true);
				return;
			case "load": Application.LoadLevel(w[1]); break;
			case "send":
				if ((g = Named(w, false, out rest)) == null) return;
				bool flag;
				// The optional argument is passed as a bool when it reads true or false, as a
				// string otherwise, and as null when absent.
				g.SendMessage(rest[0], rest.Length < 2 ? null : bool.TryParse(rest[1], out flag) ? flag : (object)rest[1]);
				break;
			case "look":
				// look runs no frame; with no name it lists what OnGUI drew in the last frame, and
				// with a name it describes that object, hidden ones included.
				if (w.Length == 1) Console.WriteLine(Engine.drawn.Count == 0 ? "nothing drawn" : string.Join("\n", Engine.drawn));
				else if ((g = Named(w, true, out rest)) != null) Look(g);
				return;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				return;
			}
			// One frame runs after each command so scripts read the input set above; Frame clears
			// that input at its end, so it lasts one frame only.
			Engine.Frame();
			// As Unity goes on running frames, a level recorded in the last one loads and starts.
			if (Engine.level != null) Engine.Frame();
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			// Unknown enum names, unparsable numbers and missing words all end here; anything set
			// before the throw, such as Input.mouse, stays set for the next command's frame.
			Console.WriteLine("can't read: " + line);
		}
	}

	// The object whose name is the longest run of words after the command; rest is what follows.
	static GameObject Named (string[] w, bool hiddenToo, out string[] rest) {
		// Tries the longest name first. For "send Main Camera MainMenuMusicOff" it tries "Main
		// Camera MainMenuMusicOff", then "Main Camera", which matches and leaves rest as
		// [MainMenuMusicOff]. Among objects with the same name, the first one created wins.
		for (int k = w.Length; k > 1; k--) {
			string name = string.Join(" ", w, 1, k - 1);
			foreach (GameObject g in Engine.objects)
				if (g.name == name && (hiddenToo || g.active)) { rest = w[k..]; return g; }
		}
		Console.WriteLine("nothing shown here is named " + string.Join(" ", w, 1, w.Length - 1));
		rest = null;
		return null;
	}

	static void Mouse (GameObject g, params string[] events) {
		foreach (string e in events) g.SendMessage(e, null, SendMessageOptions.DontRequireReceiver);
	}

	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Look (GameObject g) {
		string s = g.name + (g.active ? " shown" : " hidden") + ", position " + g.transform.position + ", angles " + g.transform.eulerAngles;
		GUITexture t = g.GetComponent<GUITexture>();
		if (t) s += ", texture " + t.texture.name;
		if (g.audio) s += ", clip " + g.audio.clip.name + (g.audio.isPlaying ? " playing" : " stopped");
		if (g.rigidbody) s += ", velocity " + g.rigidbody.velocity;
		Console.WriteLine(s);
	}

	// Scene building: placeholder art and sounds are names; GUITextures sit apart on 800 x 480,
	// origin bottom left.
	static T Asset<T> (string name) where T : UnityEngine.Object, new() { return new T { name = name }; }
	/// <summary>
	/// Index 0 is the plain look, which is also the one shown at start; index 1 carries the
	/// _pressed name.
	/// </summary>
	static Texture2D[] Looks (string name) { return new[] { Asset<Texture2D>(name), Asset<Texture2D>(name + "_pressed") }; }

	static GameObject Make (string name, GameObject parent = null) {
		GameObject g = new GameObject(name);
		// Parenting lets SetActiveRecursively reach this object from its window.
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static GUITexture Picture (GameObject g, float x, float y, float width, float height, Texture2D texture) {
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, y, width, height);
		t.texture = texture;
		return t;
	}

	static AudioSource Sound (GameObject g, string clip) {
		AudioSource s = g.AddComponent<AudioSource>();
		s.clip = Asset<AudioClip>(clip);
		return s;
	}

	static GUITexture Splash () {
		GameObject g = Make("splash");
		// Starts hidden and fills the whole screen; the buttons and the orbit script get it to
		// show before a level change.
		g.active = false;
		return Picture(g, 0, 0, 800, 480, Asset<Texture2D>("splash"));
	}

	static Button_Click_Listener Button (string type, float x, float y, GUITexture splash, GameObject window = null) {
		// The object is named after the button type, which is how commands and tests refer to it.
		GameObject g = Make(type, window);
		Button_Click_Listener b = g.AddComponent<Button_Click_Listener>();
		b.btn_type = type;
		b.level_tex2d = Looks(type);
		b.level_guitexture = Picture(g, x, y, 160, 60, b.level_tex2d[0]);
		// The clip comes from an AudioSource added to the button, so the object also carries that
		// source.
		b.click_BtnSound = Sound(g, "click").clip;
		b.splash = splash;
		g.AddComponent<Animation>();
		return b;
	}

	static void MainMenu () {
		GameObject white = Make("white");
		// The menu's white ball needs a Rigidbody so the menu script can push it.
		white.AddComponent<Rigidbody>();
		GameObject cam = Make("Main Camera");
		Sound(cam, "menu_music");
		cam.AddComponent<Animation>();
		cam.AddComponent<MainMenuMusic>();
		menu m = cam.AddComponent<menu>();
		m.white = white;
		m.fadeOutTexture = Asset<Texture2D>("fade");
		m.animationsound = Asset<AudioClip>("whoosh");
		Make("Music").AddComponent<Music>();
		GameObject sound = Make("sound");
		MenuSound1 s = sound.AddComponent<MenuSound1>();
		s.Sound_tex_on = Looks("sound_on");
		s.Sound_tex_off = Looks("sound_off");
		s.menuSound = Picture(sound, 720, 400, 64, 64, s.Sound_tex_on[0]);
		s.click = Sound(sound, "click").clip;
		GUITexture splash = Splash();
		Button("practice", 320, 330, splash);
		Button("2player", 320, 250, splash);
		Button("more", 320, 170, splash);
		Button("rating", 320, 90, splash);
		// Only the credits button also gets creditsButton, wired to the camera whose animation it
		// plays.
		Button("credits", 20, 20, splash).gameObject.AddComponent<creditsButton>().menucam = cam;
	}

	static void Game () {
		GameObject cam = Make("Main Camera");
		GameObject white = Make("white");
		// This is the ball's spot: whiteball records the position in Awake and Restart puts it
		// back there.
		white.transform.position = new Vector3(0, 1, -30);
		white.AddComponent<Rigidbody>();
		whiteball ball = white.AddComponent<whiteball>();
		ball.cam = cam;
		Sound(Make("GameMusic"), "game_music").gameObject.AddComponent<GameMusic>();
		GUITexture splash = Splash();
		MouseOrbit orbit = cam.AddComponent<MouseOrbit>();
		orbit.target = white.transform;
		orbit.cueadust = ball;
		orbit.splash = splash;
		// The pad's 280 x 400 inset at the bottom left is where a touch drag turns the orbit.
		orbit.level_guitexture = Picture(Make("pad"), 0, 0, 280, 400, Asset<Texture2D>("pad"));
		GameObject shoot = Make("shoot");
		menubtns shot = shoot.AddComponent<menubtns>();
		shot.btn_type = "shoot";
		shot.level_tex2d = Looks("shoot");
		shot.level_guitexture = Picture(shoot, 680, 20, 100, 100, shot.level_tex2d[0]);
		shot.click_BtnSound = Asset<AudioClip>("click");
		shot.whiteballforce = ball;
		GameObject pause = Make("pause dialog"), over = Make("gameover");
		// Buttons given a window are built as its children, so hiding the window below hides them
		// too.
		Button_Click_Listener[] buttons = {
			Button("pause", 720, 410, splash), Button("camtop", 560, 410, splash),
			Button("resume", 320, 330, splash, pause), Button("mainmenu", 320, 250, splash, pause),
			Button("restart", 320, 170, splash, pause), Button("retry", 320, 250, splash, over)
		};
		foreach (Button_Click_Listener b in buttons) {
			b.onpause_guiwindow = pause;
			b.gameover_guiwindow = over;
			b.whiteballforce = ball;
		}
		// Hidden only after every button exists, since SetActiveRecursively reaches only the
		// children present when it is called.
		pause.SetActiveRecursively(false);
		over.SetActiveRecursively(false);
		Make("StartGame").AddComponent<StartGame>().cam = cam;
		Make("GameOver").AddComponent<GameOver>().gameover_guiwindow = over;
		GameObject result = Make("result");
		Sound(result, "victory");
		VictorySoundPlayer v = result.AddComponent<VictorySoundPlayer>();
		// Victory reuses the clip of the result object's own AudioSource.
		v.audioVictory = result.audio.clip;
		v.audioDefeat = Asset<AudioClip>("defeat");
		v.volumeVictory = 0.9f;
		v.volumeDefeat = 0.6f;
		Make("Ads_StartApp").AddComponent<Ads_StartApp>();
	}

	static void Credits () {
		credits1 c = Make("credits").AddComponent<credits1>();
		// Full screen, so a touch on credits lands at (400, 240).
		c.credit = Picture(c.gameObject, 0, 0, 800, 480, Asset<Texture2D>("credits"));
	}

	static void MoreGamesList () {
		MoreGames m = Make("MoreGames").AddComponent<MoreGames>();
		m.title = Asset<Texture2D>("more_games_title");
		m.fontHeading = Asset<Font>("heading");
		m.fontdetail = Asset<Font>("detail");
		m.IconGame = new Texture2D[4];
		m.textHeading = new string[4];
		m.textDetail = new string[4];
		m.marketLink = new string[4];
		// Four entries kept in parallel arrays; index i of each array describes the same game.
		for (int i = 0; i < 4; i++) {
			m.IconGame[i] = Asset<Texture2D>("icon" + (i + 1));
			m.textHeading[i] = "Game " + (i + 1);
			m.textDetail[i] = "A placeholder game";
			m.marketLink[i] = "https://example.com/game" + (i + 1);
		}
	}
}
