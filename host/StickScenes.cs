using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	// The scenes of the Stick mini-game: EmptyScene (loading), Stick (its title) and Game (the round).
	public static class StickScenes
	{
		// Portrait camera 5.625 x 10 units: the screen's left edge is at x = -2.8125.
		const float Size = 5f, Aspect = 0.5625f, Left = -Size * Aspect;
		// Stand collider 1 x 4 with its top at y = -1; the rotator pivot sits on the first stand's right
		// edge (Rotator.Reset: left edge + 0.5).
		const float StandWidth = 1f, StandTop = -1f, Pivot = Left + StandWidth / 2f;
		// Stick collider 5 long growing 0.2 scale a second: 1 unit a second, and the walk ends the stick's
		// length right of the pivot. Both markers put the next stand's centre 2 units away and its width is
		// 0.2 to 1.2, so a stick within 0.1 of 2 (a 2 s hold) always scores and a 1 s or 3 s hold falls.
		const float StickLength = 5f, Gap = 2f;

		public static void Empty()
		{
			Scene.MainCamera(Size, Aspect);
			var empty = Scene.Add<EmptyScene>("EmptyScene");
			empty.loadingText = Scene.Text("loadingText", empty.transform);
		}

		public static void Stick()
		{
			Scene.MainCamera(Size, Aspect);
			var title = Scene.Add<TitleUI>("TitleUI");
			Scene.Text("title", title.transform, "Stick");
			title.playButton = Scene.Button("playButton", title.transform, null);
			title.soundOn = Scene.Button("soundOnButton", title.transform, null);
			title.soundOff = Scene.Button("soundOffButton", title.transform, null, false);
			// The scene swaps the two sound buttons; TitleUI adds the calls to SoundManager.
			title.soundOn.onClick.AddListener(() => { title.soundOff.gameObject.SetActive(true); title.soundOn.gameObject.SetActive(false); });
			title.soundOff.onClick.AddListener(() => { title.soundOn.gameObject.SetActive(true); title.soundOff.gameObject.SetActive(false); });

			// Kept into Game by GameManager's DontDestroyOnLoad, with the sounds on the same object.
			var manager = Scene.Add<GameManager>("GameManager");
			var sound = manager.gameObject.AddComponent<SoundManager>();
			sound.mySources = manager.gameObject.AddComponent<AudioSource>();
			sound.clickSound = new AudioClip("click");
			sound.gameOverSound = new AudioClip("gameOver");
			sound.fallSound = new AudioClip("fall");
			sound.deadSound = new AudioClip("dead");
			sound.scoreSound = new AudioClip("score");
			sound.growSound = new AudioClip("grow");
			sound.landingSound = new AudioClip("landing");
		}

		public static void Game()
		{
			Scene.MainCamera(Size, Aspect);

			var standObject = Scene.Obj("Stand");
			standObject.transform.position = new Vector3(0, StandTop - 2f, 0);
			standObject.AddComponent<BoxCollider2D>().size = new Vector2(StandWidth, 4f);
			standObject.AddComponent<Stand>();
			EngineLoop.MakeAsset(standObject);

			var rotator = Scene.Add<Rotator>("Rotator");
			rotator.transform.position = new Vector3(Pivot, StandTop, 0);
			rotator.stand = standObject;
			var stick = Scene.Add<StickController>("Stick", rotator.transform);
			stick.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.1f, StickLength);
			stick.rotator = rotator;

			var spawner = Scene.Add<StandSpawner>("StandSpawner");
			spawner.stand = standObject;
			spawner.neareast = Scene.Obj("Neareast", spawner.transform).transform;
			spawner.neareast.position = new Vector3(Pivot + Gap, StandTop - 2f, 0);
			spawner.farthest = Scene.Obj("Farthest", spawner.transform).transform;
			spawner.farthest.position = new Vector3(Pivot + Gap, StandTop - 2f, 0);

			var canvas = Scene.Obj("Canvas");
			var ui = Scene.Add<GameUI>("GameUI", canvas.transform);
			ui.scoreText = Scene.Text("scoreText", ui.transform, "0");
			ui.gameOverPanel = Scene.Obj("gameOverPanel", ui.transform, false);
			ui.gameOverText = Scene.Text("gameOverText", ui.gameOverPanel.transform);
			ui.newRecordText = Scene.Text("newRecordText", ui.gameOverPanel.transform);
			ui.finalScoreText = Scene.Text("finalScoreText", ui.gameOverPanel.transform);
			ui.recordText = Scene.Text("recordText", ui.gameOverPanel.transform);
			Scene.Button("playAgainButton", ui.gameOverPanel.transform, ui.PlayAgain);
			Scene.Button("backToPetButton", ui.gameOverPanel.transform, ui.BackToPet);
			Scene.Add<MiniGameLanguageManager>("MiniGameLanguageManager");

			var player = Scene.Add<PlayerController>("Player");
			player.transform.position = new Vector3(Pivot - 0.3f, StandTop + 0.5f, 0);
			player.gameObject.AddComponent<Animator>();
			player.rotator = rotator;
			player.stick = stick;
			player.standSpawner = spawner;
			player.gameUI = ui;
			rotator.player = player;

			var onClick = Scene.Add<OnClick>("OnClick");
			onClick.stick = stick;
			onClick.rotator = rotator;
			onClick.player = player;
		}

	}
}
