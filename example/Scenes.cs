// The start's scenes, built as their scene files would build them: the objects, the game's
// components on them with their public fields wired, prefabs and animator controllers; and the
// input lines a player types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// A UI button whose onClick calls its method on another object.
public class Button : MonoBehaviour {
	public GameObject onClick;
}

public static class Scenes {
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		["Menu"] = Menu, ["Tutorial"] = Tutorial, ["MainScene"] = MainScene,
	};

	// Loads a scene afresh and runs its first frame.
	public static void Load(string scene) {
		SceneManager.build = name => scenes[name]();
		Engine.Load(scene);
		Engine.Frame();
	}

	// One typed line: wait S, tap, down X Y, move X Y, up, key K, click OBJECT METHOD, show. Each
	// but wait and show runs one frame.
	public static void Do(string line) {
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); return;
			case "show": Show(); return;
			case "tap": Input.mouseDown = true; Engine.Frame(); Input.mouseUp = true; break;
			case "down": Input.mouseDown = true; goto case "move";
			case "move": Input.mousePosition = new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0); break;
			case "up": Input.mouseUp = true; break;
			case "key": Input.keyDown = Enum.Parse<KeyCode>(w[1]); break;
			case "click":
				var button = GameObject.Find(w[1]);
				if (button) (button.GetComponent<Button>()?.onClick ?? button).SendMessage(w[2]);
				else Console.WriteLine(w[1] + " is not on screen");
				break;
			default: Console.WriteLine("Unknown input: " + line); return;
		}
		Engine.Frame();
	}

	public static void Show() {
		Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
		foreach (var t in UnityEngine.Object.FindObjectsOfType<Text>()) Console.WriteLine($"{t.gameObject.name}: \"{t.text}\" {t.color}");
		foreach (var i in UnityEngine.Object.FindObjectsOfType<Image>()) Console.WriteLine($"{i.gameObject.name}: fill {i.fillAmount:0.00} {i.color} {i.sprite?.name}");
		foreach (var name in new[] { "Climber", "Main Camera", "DangerLine" }) {
			var go = GameObject.Find(name);
			if (go) Console.WriteLine($"{name} height {go.transform.position.y:0.00}");
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		if (parent) go.transform.SetParent(parent.transform);
		return go;
	}

	static Text Label(string name, GameObject parent = null) => Make(name, 0, 0, parent).AddComponent<Text>();

	static Camera MainCamera(float y) {
		var cam = Make("Main Camera").AddComponent<Camera>();
		cam.transform.position = new Vector3(0, y, -10);
		return cam;
	}

	static Animator Animator(GameObject go, params AnimatorState[] states) {
		var anim = go.AddComponent<Animator>();
		anim.states = states;
		return anim;
	}

	static AnimatorState State(string name, string next = null) => new AnimatorState { name = name, next = next };

	// Blank placeholder sounds.
	static AudioClip Clip(string name) => new AudioClip { name = name };

	static void Menu() {
		MainCamera(0);
		Make("LeaderboardButton").AddComponent<GPGDemo>();
		Make("PreloadAd").AddComponent<PreloadAd>();
		var board = Make("StatisticsBoard").AddComponent<StatisticsBoard>();
		board.jumps = Label("Jumps", board.gameObject);
		board.deaths = Label("Deaths", board.gameObject);
		board.highestClimb = Label("HighestClimb", board.gameObject);
		board.totalClimb = Label("TotalClimb", board.gameObject);
		Make("PlayButton").AddComponent<SceneLoader>().anim = Animator(Make("Fade"), State("Clear"), State("FadeIn"));
		Make("RateButton").AddComponent<RateUsButton>();
		Make("DiscordButton").AddComponent<DiscordButton>();
		var title = Label("Title").gameObject.AddComponent<StringTranslation>();
		title.stringEN = "Climb as high as you can";
		title.stringRU = "Поднимись как можно выше";
	}

	static void Tutorial() {
		MainCamera(0);
		var body = Make("Climber", 0, 0, Make("Anchor", 0, 2));
		body.AddComponent<Player>();
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<SpringJoint2D>();
		var hold = Make("Hold", 0, 0, body);
		hold.tag = "Player";
		hold.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		var mountain = Make("Mountain", 2, 0);
		mountain.AddComponent<Mountain>();
		mountain.AddComponent<Collider2D>().size = new Vector2(1, 10);
		var lose = Make("LoseScreen");
		var caption = Make("Caption", 0, 0, lose);
		var texts = caption.AddComponent<DeathTexts>();
		texts.img = caption.AddComponent<Image>();
		texts.imgs = Enumerable.Range(1, 4).Select(i => new Sprite { name = "Caption" + i }).ToArray();
		texts.anim = Animator(caption, State("Idle"), State("Rate"));
		var zone = Make("DeathZone", 0, -4);
		zone.AddComponent<Collider2D>().size = new Vector2(40, 1);
		var death = zone.AddComponent<Death>();
		death.sfx = new[] { "Fall", "Scream" }.Select(n => {
			var source = zone.AddComponent<AudioSource>();
			source.clip = Clip(n);
			return source;
		}).ToArray();
		death.anim = Animator(lose, State("Hidden"), State("Lose"));
		Make("ContinueButton").AddComponent<SceneLoader>();
	}

	static void MainScene() {
		var cam = MainCamera(2);
		var parallax = cam.gameObject.AddComponent<Parallaxing>();
		parallax.trees = Make("Trees").transform;
		parallax.bg = Make("Background").transform;
		// Prefabs are assets, not in play: they wait under an inactive object.
		var prefabs = Make("Prefabs");
		prefabs.SetActive(false);
		var stone = Make("Stone", 0, 0, prefabs);
		stone.tag = "Stone";
		stone.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		var chunk = Make("Chunk", 0, 0, prefabs);
		chunk.AddComponent<Generation>().stone = stone;
		Make("MountainGenerator", 0.5f, 0).AddComponent<MountainGenerator>().chunks = new[] { chunk };

		var climber = Make("Climber", 0.5f, 0);
		var move = climber.AddComponent<ClimberMovement>();
		var high = climber.AddComponent<NewHigh>();
		climber.AddComponent<Rigidbody2D>().isKinematic = true;
		climber.AddComponent<Collider2D>();
		var jump = new AnimatorState { name = "ClimberJump", trigger = "Jump", next = "Idle", events = new[] { (1f, "CheckCollision") } };
		Animator(climber, State("Idle"), jump, State("Death"), State("ClimberRevive", "Idle"));
		move.arm = Make("Arm", 0.5f, 0, climber).transform;
		move.pickaxeSprite = Make("Pickaxe", 0.8f, 0.3f, move.arm.gameObject).AddComponent<SpriteRenderer>();
		move.stringsEN = new[] { "Up we go!", "Mind the red line.", "Don't look down." };
		move.stringsRU = new[] { "Вперёд, вверх!", "Берегись красной линии.", "Не смотри вниз." };
		move.bubble = Label("Bubble", climber);
		move.arrowSprite = Make("Fuel", 0.5f, 0, Make("Meter", 0.5f, 0, climber)).AddComponent<Image>();
		move.redLine = Make("DangerLine", 0, -3);
		move.pickaxePrefab = Make("FlyingPickaxe", 0, 0, prefabs);
		move.pickaxePrefab.AddComponent<Rigidbody2D>();
		move.score = Make("BestHeight", 0, 0, prefabs);
		move.score.AddComponent<SpriteRenderer>();
		move.deathSign = Make("DeathSign", 0, 0, prefabs);
		move.deathSign.AddComponent<SpriteRenderer>();
		move.scr = Make("AddScore").AddComponent<AddScore>();
		move.canvas = Make("RespawnCanvas");
		move.txt = Label("Countdown", move.canvas);
		Make("ShowAdButton", 0, 0, move.canvas).AddComponent<Button>().onClick = climber;
		var stats = Make("StatsButton", 0, 0, move.canvas).AddComponent<GetStat>();
		stats.jumpText = Label("RunJumps", move.canvas);
		stats.highestclimbText = Label("RunClimb", move.canvas);
		move.canvas.SetActive(false);

		high.sys1 = Make("Fireworks");
		var sounds = high.sys1.AddComponent<PlaySounds>();
		sounds.launch = Clip("Launch");
		sounds.explosion = Clip("Explosion");
		Animator(high.sys1, new AnimatorState { name = "Fireworks", length = 2, events = new[] { (0f, "LaunchSound"), (1f, "ExplosionSound") } });
		high.sys1.SetActive(false);

		var score = Make("Score").AddComponent<Score>();
		score.player = climber;
		score.scoreText = Label("Height", Make("HeightLabel"));
		Make("HomeButton").AddComponent<SceneLoader>();
		var follow = cam.gameObject.AddComponent<CameraFollow>();
		follow.target = climber.transform;
		follow.offset = new Vector3(0, 2, 0);
	}
}
