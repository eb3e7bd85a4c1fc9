// The host's five scenes, built in code by build index: the objects, names, tags, components and
// inspector links the game's scripts look up. Placeholders are plain objects; there is no art.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// The array index is the build index that Engine.LoadLevel and Application.LoadLevel take,
		// so 0 must stay the menu and 1 to 4 the play scenes, in this order. Engine.LoadLevel
		// sends Awake and OnEnable only after the build returns, so any script's Awake can already
		// find every object built here.
		Engine.scenes = new (string, Action)[] {
			("MainMenu", Menu),
			("GP01", () => Play(typeof(ScoreLevel12), typeof(RescueAI), typeof(HealthBarRescue))),
			("GamePlayRegion01", () => Play(typeof(Score), null, typeof(HealthBarRescue))),
			("DesertScene", () => Play(typeof(Score3), typeof(RescueAI3), typeof(HealthBarRescue3))),
			("GamePlayRegion04", () => Play(typeof(Score4), typeof(RescueAI4), typeof(HealthBarRescue4))) };
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, z);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	// An inspector link, for the fields that several script classes share by name.
	static void Link(Component script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	/// <summary>
	/// Each button is a child of the panel under the given name, with a T script that receives the
	/// OnClick which Program.Click sends.
	/// </summary>
	static GameObject Panel<T>(string name, bool active, params string[] buttons) where T : Component
	{
		GameObject panel = Obj(name, null, active);
		foreach (string button in buttons) Obj(button, panel).AddComponent<T>();
		return panel;
	}

	static GameObject Child(GameObject parent, string name) { return parent.transform.Find(name).gameObject; }

	static void Common(GameObject handler)
	{
		SoundHandler sound = handler.AddComponent<SoundHandler>();
		// Every public field of SoundHandler gets a clip named after that field, so a played sound
		// prints as its field name; a public field of another type would make SetValue throw.
		foreach (var clip in typeof(SoundHandler).GetFields()) clip.SetValue(sound, new AudioClip { name = clip.Name });
		// Tagged MainCamera so Camera.main returns it.
		GameObject camera = Obj("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		Obj("ads", null, true, "ads").AddComponent<AdPlugin>();
	}

	static void Menu()
	{
		GameObject handler = Obj("MenuHandler");
		MenuHandler menu = handler.AddComponent<MenuHandler>();
		Common(handler);
		Obj("loading").AddComponent<UISprite>().enabled = false;
		menu.MainMenuPanel = Panel<MenuButtonClicks>("MainMenuPanel", true, "btnPlay", "btnExit", "btnSoundOn", "btnSoundOFF", "btnRate", "btnMore");
		menu.SoundOnBtn = Child(menu.MainMenuPanel, "btnSoundOn");
		menu.SoundOffBtn = Child(menu.MainMenuPanel, "btnSoundOFF");
		menu.ExitDialogPanel = Panel<MenuButtonClicks>("ExitDialogPanel", false, "btnYes", "btnNo");
		menu.chapterBGPanel = Panel<MenuButtonClicks>("chapterBGPanel", false, "btnBack");
		// Chapter 1 gets only a right arrow and chapter 4 only a left one.
		string[][] arrows = { new[] { "btnRightArrow" }, new[] { "btnLeftArrow", "btnRightArrow1" }, new[] { "btnLeftArrow2", "btnRightArrow2" }, new[] { "btnLeftArrow1" } };
		string[] chapterFields = { "chapterPanelOne", "chapterPanelTwo", "chapterPanelThree", "chapterPanelFour" };
		for (int c = 0; c < 4; c++)
		{
			GameObject chapter = Panel<MenuButtonClicks>("chapter" + (c + 1) + "Panel", false, arrows[c]);
			chapter.AddComponent<Animation>();
			Link(menu, chapterFields[c], chapter);
			// Chapter c gets level buttons named 5c+1 to 5c+5, so chapter 3 (c = 2) holds 11 to
			// 15. Every level but 1 gets a lock child linked to MenuHandler's levelNLock field;
			// GetField gives null for a missing public field, and Link then throws.
			for (int n = 5 * c + 1; n <= 5 * c + 5; n++)
			{
				GameObject button = Obj(n.ToString(), chapter);
				button.AddComponent<MenuButtonClicks>();
				if (n > 1) Link(menu, "level" + n + "Lock", Obj("lock" + n, button));
			}
		}
		menu.missionBriefingPanel = Panel<MenuButtonClicks>("missionBriefingPanel", false, "btnMissionStart", "btnQuit");
		for (int n = 1; n <= 20; n++) Link(menu, "mission" + n + "Label", Obj("mission" + n + "Label", menu.missionBriefingPanel, false));
		GameObject figure = Obj("menuPerson");
		figure.AddComponent<Animator>();
		figure.AddComponent<MenuPersonAI>().speed = 2f;
		Obj("menuHelicopter").AddComponent<TakingFlightHeli>();
	}

	// Scenes 1 to 4: what they share, with the scene's score script, hostage runner and bar.
	static void Play(Type score, Type rescueAI, Type healthBar)
	{
		// Named LevelHandler because Program.Kill finds the Score that counts a kill by this name.
		GameObject handler = Obj("LevelHandler");
		LevelHandler level = handler.AddComponent<LevelHandler>();
		Common(handler);
		level.Player = Obj("Player", null, true, "Untagged", 0f, 0f, -20f);
		level.Player.AddComponent<FPSInputController>();
		PlayerHealth health = level.Player.AddComponent<PlayerHealth>();
		health.healthBar = Obj("playerHealthBar", level.Player);
		health.healthBar.AddComponent<UISlider>();
		health.firstAidBox = new[] { Obj("firstAidBox1", null, false), Obj("firstAidBox2", null, false) };
		level.HudPanel = Panel<ButtonClicksForGamePlay>("HudPanel", true, "btnPause");
		level.PauseGamePanel = Panel<ButtonClicksForGamePlay>("PauseGamePanel", false, "btnResume", "btnReplay", "btnHome");
		level.MissionCompletePanel = Panel<ButtonClicksForGamePlay>("MissionCompletePanel", false, "btnNext", "btnMore", "btnHome");
		level.FailedPanel = Panel<ButtonClicksForGamePlay>("FailedPanel", false, "btnRetry", "btnHome");
		// Program.GunShown decides whether the player may fire by finding m24_gun by name.
		level.gunView = Obj("gunView");
		level.m24_gun = Obj("m24_gun", level.gunView);
		level.m24_gun.AddComponent<Gun>();
		level.RadarCam = Obj("RadarCam");
		level.SpBlack = Obj("SpBlack", null, false);
		level.RedBlood = Obj("RedBlood", null, false);
		level.playerHitImage = Obj("playerHitImage", null, false);
		level.playerHitImage.AddComponent<HitImageDeActive>();
		// Three genPos and three StandingPos points at x = -10, 0 and 10 (z 40 and 30), then two
		// parashute drop points at x = -15 and 15, 20 up.
		for (int i = 0; i < 3; i++)
		{
			Obj("genPos", null, true, "genPos", -10f + 10f * i, 0f, 40f);
			Obj("StandingPos", null, true, "StandingPos", -10f + 10f * i, 0f, 30f);
		}
		for (int i = 0; i < 2; i++)
		{
			Obj("parashute", null, true, "parashute", -15f + 30f * i, 20f, 30f);
			Obj("landing_area", null, true, "landing_area", -15f + 30f * i, 0f, 30f);
		}
		Obj("helicopter", null, true, "Vahical", 40f, 0f, -10f).AddComponent<TakingFlightHeli>().enabled = false;

		// Program finds the hostage as RescuePerson and its bar at
		// HealthBarParent/HealthBarRescue, so these names must stay.
		GameObject hostage = Obj("RescuePerson", null, true, "Rescue", 0f, 0f, 10f);
		hostage.AddComponent<Animator>();
		hostage.AddComponent<NavMeshAgent>();
		HeathRescuePerson hp = hostage.AddComponent<HeathRescuePerson>();
		hp.deadbody = new GameObject[0];
		hostage.AddComponent<hitBody_rescueP>();
		// GamePlayRegion01 passes no runner type, so its hostage gets none; in the other scenes
		// the runner's public runningSpeed is set to 6.
		if (rescueAI != null) Link(hostage.AddComponent(rescueAI), "runningSpeed", 6f);
		GameObject barParent = Obj("HealthBarParent", hostage);
		barParent.AddComponent<HealthBarRescurePerson>();
		hp.healthBar = Obj("HealthBarRescue", barParent);
		hp.healthBar.AddComponent<UISlider>();
		// The scene's own bar type, linked by name to myCam, myHeart and blood, which each bar
		// type must declare publicly.
		Component bar = hp.healthBar.AddComponent(healthBar);
		GameObject deathCamera = Obj("deathCamera", hostage);
		deathCamera.AddComponent<Camera>().depth = -1f;
		Link(bar, "myCam", deathCamera);
		Link(bar, "myHeart", hostage);
		Link(bar, "blood", Template(Obj("blood")));
		GameObject extra3 = Obj("RescuePerson3", null, false), extra5 = Obj("RescuePerson5", null, false);

		// Only GamePlayRegion01 uses Score; its enemies get enemyAII, and the other scenes'
		// enemies get StandingEnemyAI.
		bool mode1 = score == typeof(Score);
		// Templates stay outside the scene and get no callbacks; only their Instantiate copies
		// play.
		GameObject enemy = Template(Enemy(mode1));
		GameObject para = Template(Obj("parachutist", null, true, "terrorist"));
		ParachuteEnemy parachute = para.AddComponent<ParachuteEnemy>();
		para.AddComponent<Rigidbody>();
		para.AddComponent<NavMeshAgent>();
		parachute.soldier = Soldier(para);
		parachute.firePoint = FirePoint(para);
		Obj("parachute", para);

		Component scoreScript = handler.AddComponent(score);
		// An exact type test: Score3 and Score4 derive from ScoreLevel12 but do not take this
		// branch.
		if (score == typeof(ScoreLevel12))
		{
			Spawner(handler.AddComponent<EnemyGenerator>(), enemy, para, extra3, extra5);
			Obj("DocScript").AddComponent<DocScript>();
		}
		if (score == typeof(Score3)) Spawner(handler.AddComponent<EnemyCreator3>(), enemy, para, extra3, extra5);
		// Score4 scenes get two enemies placed directly, at x = -10 and 10, z 40; they are not
		// templates, so they are live from the load.
		if (score == typeof(Score4))
			for (int i = 0; i < 2; i++) Enemy(false).transform.position = new Vector3(-10f + 20f * i, 0f, 40f);
		// Everything below is for the Score scene alone.
		if (!mode1) return;

		((Score)scoreScript).rescuePerson = Template(Obj("rescuedPerson"));
		handler.AddComponent<RescueModeEnabler>();
		GameObject[] positions = Enumerable.Range(0, 5).Select(i => Obj("spawnPos", null, true, "Untagged", -20f + 10f * i, 0f, 45f)).ToArray();
		// Each wave script starts disabled because Levl3 spawns in OnEnable. All five share one
		// five-point array (x = -20 to 20, z 45) and the enemy template; levl4 takes it through
		// levl4AllPos and gets no parachutist.
		foreach (Type spawner in new[] { typeof(Levl3), typeof(levl4), typeof(levl5), typeof(levl6), typeof(level7) })
		{
			MonoBehaviour wave = (MonoBehaviour)handler.AddComponent(spawner);
			wave.enabled = false;
			Link(wave, spawner == typeof(levl4) ? "levl4AllPos" : "levl3AllPos", positions);
			Link(wave, "myEnemy", enemy);
			if (spawner != typeof(levl4)) Link(wave, "myEnemyPara", para);
		}
		// Four movePos points at x = -15, -5, 5 and 15, z 30; the first and third (even i) are
		// tagged hideP.
		handler.AddComponent<Mode1Handler>().positions = Enumerable.Range(0, 4).Select(i => Obj("movePos", null, true, i % 2 == 0 ? "hideP" : "Untagged", -15f + 10f * i, 0f, 30f)).ToArray();
		for (int n = 6; n <= 10; n++) Obj(n + "thLevelResPos", null, true, "Untagged", 25f, 0f, 5f);
	}

	static GameObject Template(GameObject go)
	{
		Engine.Prefab(go);
		return go;
	}

	/// <summary>
	/// Fills the four fields that EnemyGenerator and EnemyCreator3 share by name.
	/// </summary>
	static void Spawner(Component spawner, GameObject enemy, GameObject para, GameObject extra3, GameObject extra5)
	{
		Link(spawner, "myEnemy", enemy);
		Link(spawner, "myEnemyPara", para);
		Link(spawner, "rescuePersonForLevel3", extra3);
		Link(spawner, "rescuePersonForLevel5", extra5);
	}

	/// <summary>
	/// The root carries the terrorist tag that Program.Kill and the enemy count look for; the AI
	/// script gets the soldier and fire point children by field name.
	/// </summary>
	static GameObject Enemy(bool mode1)
	{
		GameObject enemy = Obj("enemy", null, true, "terrorist");
		enemy.AddComponent<NavMeshAgent>();
		Component ai = mode1 ? (Component)enemy.AddComponent<enemyAII>() : enemy.AddComponent<StandingEnemyAI>();
		Link(ai, "soldier", Soldier(enemy));
		Link(ai, "firePoint", FirePoint(enemy));
		return enemy;
	}

	static GameObject Soldier(GameObject enemy)
	{
		GameObject soldier = Obj("soldier", enemy);
		soldier.AddComponent<Animation>();
		return soldier;
	}

	/// <summary>
	/// The line script starts disabled and the muzzle flash inactive; each fire point gets its own
	/// bulletMark template.
	/// </summary>
	static GameObject FirePoint(GameObject enemy)
	{
		GameObject firePoint = Obj("firePoint", enemy);
		lineHandler line = firePoint.AddComponent<lineHandler>();
		line.enabled = false;
		line.muzzleFlash = Obj("muzzleFlash", firePoint, false);
		line.bullet = Template(Obj("bulletMark"));
		return firePoint;
	}
}
