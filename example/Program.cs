// The host's part of the game: what the Unity player and the scene file would do. It builds the scene
// (game objects, components, inspector values and tween events), runs frames, takes the player's
// commands from standard input and prints the screen. The art is blank: placeholder names by index.
using System;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Main starts the level and then plays standard input to standard output; the tests call Start,
/// Play and Draw one by one instead, so each of them must work on its own once Start has run.
/// </summary>
public static class Program {

	/// <summary>
	/// the one name under which BuildLevel is registered and then loaded, so both calls in Start
	/// always agree.
	/// </summary>
	public const string Level = "forest";

	public static void Main() {
		// Start must come first, because Command and Draw look up the manager and objects such as
		// "scroll" that only BuildLevel creates.
		Start();
		Play(Console.In, Console.Out);
	}

	//register the scene builder as the level and load it
	public static void Start() {
		// registering before loading lets LoadLevel find the builder under the same name.
		Application.RegisterLevel(Level, BuildLevel);
		Application.LoadLevel(Level);
	}

	//one command a line, 20 game seconds of frames after each, the screen printed when it changed
	public static void Play(TextReader input, TextWriter output) {
		// Draw never returns null, since every screen starts with "----\n", so the first screen is
		// always printed.
		string shownScreen = null;
		// with line null the first pass runs frames and draws before any input is read, so the
		// opening screen shows without a command.
		string line = null;

		do {
			if (line != null) {
				// trimming maps padded lines and lines of blanks to the plain cases, and a blank
				// line becomes "", a mouse press.
				Command(line.Trim());
			}

			// checked after the command and before the frames, so once the application has quit
			// nothing more is drawn and the rest of the input is never read.
			if (Application.hasQuit) {
				return;
			}

			// 1200 frames, enough for a tween started by the command to end before drawing; the
			// fade test runs only 30 frames, half a second, to see one half done.
			for (int frame = 0; frame < 20 * 60; frame++) {
				Application.RunFrame();
			}

			string screen = Draw();
			if (screen != shownScreen) {
				output.Write(screen);
				shownScreen = screen;
			}
		} while ((line = input.ReadLine()) != null);
	}

	//the mouse button, or a click on a button that the screen shows
	private static void Command(string command) {
		// fetched anew for each command, because after a retry the instance is the manager on
		// level_background, as the retry test checks.
		SceneManager manager = SceneManager.Instance;

		switch (command) {
			// any command not listed falls out of the switch and does nothing.
			case "":
			case "click": Input.PressMouseButton(); break;
			case "1": Click("choice_1", manager.chooseOption1); break;
			case "2": Click("choice_2", manager.chooseOption2); break;
			case "3": Click("choice_3", manager.chooseOption3); break;
			case "4": Click("choice_4", manager.chooseOption4); break;
			case "up": Click("arrow_up", manager.changeScreenUp); break;
			case "down": Click("arrow_down", manager.changeScreenDown); break;
			case "left": Click("arrow_left", manager.changeScreenLeft); break;
			case "right": Click("arrow_right", manager.changeScreenRight); break;
			// retry and exit both need the game over label, the only object that offers them.
			case "retry": Click("game_over", manager.retry); break;
			case "exit": Click("game_over", manager.exitGame); break;
		}
	}

	/// <summary>
	/// GameObject.Find only finds active objects, so a hidden choice, arrow or game over label
	/// turns its command into a no-op.
	/// </summary>
	private static void Click(string button, Action onClick) {
		if (GameObject.Find(button) != null) {
			onClick();
		}
	}

	//what the player sees
	public static string Draw() {
		SceneManager manager = SceneManager.Instance;
		ControlScrollText scroll = GameObject.Find("scroll").GetComponent<ControlScrollText>();
		// the separator starts every screen, so consecutive prints stay apart in the output.
		StringBuilder screen = new StringBuilder("----\n");

		screen.Append("background: " + manager.uiBackground.mainTexture.name + "  health: " + manager.healthDisplay.spriteName);
		// Shown puts a space before each name, giving "items:" alone when every slot is hidden and
		// "items: item_0" with one item.
		screen.Append("  items:" + Shown(manager.itemSlot1, manager.itemSlot2, manager.itemSlot3) + "\n");
		screen.Append("shown:" + Shown(manager.sceneDekoObject, manager.NPC_Left, manager.NPC_Middle, manager.NPC_Right) + "\n");

		// the scroll line needs both an enabled label and some text.
		if (scroll.scrollText.enabled && scroll.scrollText.text != string.Empty) {
			screen.Append("scroll: " + scroll.scrollText.text + "\n");
		}

		// numbering follows the index, not how many are shown, so the printed number always
		// matches the command "1" to "4" that clicks it.
		for (int i = 0; i < scroll.choices.Length; i++) {
			if (scroll.choices[i].gameObject.activeSelf) {
				screen.Append(i + 1 + ") " + scroll.choices[i].choiceText.text + "\n");
			}
		}

		// the order is fixed, giving "arrows: up down left right" whatever order the arrows appear
		// in.
		string arrows = string.Empty;
		foreach (string direction in new string[] { "up", "down", "left", "right" }) {
			if (GameObject.Find("arrow_" + direction) != null) {
				arrows += " " + direction;
			}
		}
		if (arrows != string.Empty) {
			screen.Append("arrows:" + arrows + "\n");
		}

		if (manager.gameOverScreen.activeSelf) {
			// the text comes from the label, "Game Over" as built, unless the story has set
			// another text on it.
			screen.Append("game over: " + manager.gameOverScreen.GetComponent<UILabel>().text + "\n");
		}
		return screen.ToString();
	}

	//the sprites that can be seen
	private static string Shown(params UISprite[] sprites) {
		string names = string.Empty;
		foreach (UISprite sprite in sprites) {
			// a sprite counts only when active and not fully transparent, so the item slots, kept
			// active with alpha 0, stay unlisted until their alpha rises.
			if (sprite.gameObject.activeSelf && sprite.color.a > 0f) {
				names += " " + sprite.spriteName;
			}
		}
		return names;
	}

	//the scene file: game objects, components, inspector values and tween events
	private static void BuildLevel() {
		//the sky turns at the start, first phase 165 degrees
		TweenRotation sky = new GameObject("sky").AddComponent<TweenRotation>();
		sky.to = new Vector3(0f, 0f, 165f);
		// 165 degrees in 3.3 s; the rule test expects the second phase to keep that rate, 3.3 * 85
		// / 165 = 1.7 s.
		sky.duration = 3.3f;

		GameObject background = new GameObject("level_background");
		UITexture backgroundTexture = background.AddComponent<UITexture>();
		// the manager lives on level_background, where the retry test looks for it.
		SceneManager manager = background.AddComponent<SceneManager>();
		manager.uiBackground = backgroundTexture;
		manager.skyTween = sky;
		// the end of the sky tween hands control to the manager.
		sky.onFinished = manager.tweenSkyFinished;

		//the scroll slides in from below
		GameObject scrollObject = new GameObject("scroll");
		scrollObject.transform.localPosition = new Vector3(0f, -500f, 0f);
		scrollObject.AddComponent<UIPanel>();
		ControlScrollText scroll = scrollObject.AddComponent<ControlScrollText>();
		scroll.tweenScroll = scrollObject.AddComponent<TweenPosition>();
		// from is copied from the position set just above, so the scroll must be placed before
		// this line; the scene end test expects it back at -500.
		scroll.tweenScroll.from = scrollObject.transform.localPosition;
		scroll.tweenScroll.to = new Vector3(0f, 80f, 0f);
		// disabled so the scroll stays below until the story starts the slide.
		scroll.tweenScroll.enabled = false;
		scroll.tweenScroll.onFinished = scroll.tweenFinished;
		scroll.scrollLeftSprite = Sprite("scroll_left", 20);
		scroll.scrollMiddleSprite = Sprite("scroll_middle", 20);
		scroll.scrollRightSprite = Sprite("scroll_right", 20);
		scroll.scrollText = Label("scroll_text", 0, 96);

		//choices 1 and 2 in the upper row, 3 and 4 below
		scroll.choices = new ControlChoice[4];
		for (int i = 0; i < scroll.choices.Length; i++) {
			GameObject choiceObject = new GameObject("choice_" + (i + 1));
			// choices 1 and 2 get y 525 and 3 and 4 get y 350; with only two answers, the rule
			// test expects choices 1 and 2 at 350.
			choiceObject.transform.localPosition = new Vector3(0f, i < 2 ? 525f : 350f, 0f);
			scroll.choices[i] = choiceObject.AddComponent<ControlChoice>();
			scroll.choices[i].scrollMiddleSprite = Sprite(choiceObject.name + "_middle", 20);
			scroll.choices[i].scrollRightSprite = Sprite(choiceObject.name + "_right", 20);
			scroll.choices[i].choiceText = Label(choiceObject.name + "_text", Screen.width, 24);
			// hidden at first, so Draw lists no choices and commands 1 to 4 do nothing.
			choiceObject.SetActive(false);
		}

		manager.arrow_up = new GameObject("arrow_up").AddComponent<ControlArrow>();
		manager.arrow_down = new GameObject("arrow_down").AddComponent<ControlArrow>();
		manager.arrow_left = new GameObject("arrow_left").AddComponent<ControlArrow>();
		manager.arrow_right = new GameObject("arrow_right").AddComponent<ControlArrow>();

		// the label is named "game_over" because the retry and exit commands search for that name.
		UILabel gameOver = Label("game_over", Screen.width, 96);
		gameOver.text = "Game Over";
		manager.gameOverScreen = gameOver.gameObject;
		// hidden until the game ends, so retry and exit stay no-ops before then.
		manager.gameOverScreen.SetActive(false);

		// all four fading sprites report to the same npcAnimFinished.
		manager.sceneDekoObject = Fading("deko", manager);
		manager.NPC_Left = Fading("npc_left", manager);
		manager.NPC_Middle = Fading("npc_middle", manager);
		manager.NPC_Right = Fading("npc_right", manager);

		manager.healthDisplay = Sprite("health", 20);
		// kept active but transparent, unlike the choices, which are made inactive.
		manager.itemSlot1 = Invisible(Sprite("item_slot_1", 20));
		manager.itemSlot2 = Invisible(Sprite("item_slot_2", 20));
		manager.itemSlot3 = Invisible(Sprite("item_slot_3", 20));

		// seven backgrounds, background_0 to background_6; the arrow test reaches the last one.
		manager.backgrounds = new Texture[7];
		for (int i = 0; i < manager.backgrounds.Length; i++) {
			manager.backgrounds[i] = new Texture { name = "background_" + i };
		}
		// item_0 to item_16; a count of 0 would give an empty array.
		manager.item_images = Names("item_", 17);
		manager.scene_deko_images = Names("deko_", 1);
		manager.npc_images = Names("npc_", 8);

		// -1 marks an empty slot, and the three entries match the three item sprites.
		manager.inventar = new int[] { -1, -1, -1 };
		// scene 0 is the default; the tests set other start scenes through the manager.
		manager.startScene = 0;
	}

	private static UISprite Sprite(string name, int width) {
		UISprite sprite = new GameObject(name).AddComponent<UISprite>();
		sprite.width = width;
		// every sprite is 20 high; only the width is given.
		sprite.height = 20;
		return sprite;
	}

	private static UILabel Label(string name, int width, int height) {
		UILabel label = new GameObject(name).AddComponent<UILabel>();
		label.fontSize = 24;
		label.width = width;
		label.height = height;
		return label;
	}

	private static UISprite Invisible(UISprite sprite) {
		// only alpha is zeroed, and the color stays white.
		sprite.color = new Color(1f, 1f, 1f, 0f);
		return sprite;
	}

	//a sprite that fades in and out in 1 s, the story waits for the fade
	private static UISprite Fading(string name, SceneManager manager) {
		UISprite sprite = Invisible(Sprite(name, 200));
		TweenAlpha fade = sprite.gameObject.AddComponent<TweenAlpha>();
		fade.from = 0f;
		fade.to = 1f;
		// disabled so the fade starts only when the story runs it.
		fade.enabled = false;
		fade.onFinished = manager.npcAnimFinished;
		return sprite;
	}

	private static string[] Names(string prefix, int count) {
		string[] names = new string[count];
		for (int i = 0; i < count; i++) {
			names[i] = prefix + i;
		}
		return names;
	}
}
