using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 9 to 21: the play scenes.
public class PlayTests : Host
{
	static GameObject Hostage { get { return Find("RescuePerson"); } }
	static UISlider Bar { get { return Hostage.transform.Find("HealthBarParent").Find("HealthBarRescue").GetComponent<UISlider>(); } }
	static int Enemies { get { return GameObject.FindGameObjectsWithTag("terrorist").Length; } }
	static PlayerHealth Player { get { return Find("Player").GetComponent<PlayerHealth>(); } }

	static void HitHostage(float amount)
	{
		// Indexed by scene. Scenes 1 and 2 use HealthBarRescue, 3 uses HealthBarRescue3 and 4 uses
		// HealthBarRescue4. The menu (0) has no bar type, so this only works in a play scene. The
		// method is looked up by name so one helper serves all three types.
		System.Type type = new[] { null, typeof(HealthBarRescue), typeof(HealthBarRescue), typeof(HealthBarRescue3), typeof(HealthBarRescue4) }[Application.loadedLevel];
		Component bar = Bar.gameObject.GetComponent(type);
		bar.GetType().GetMethod("DecreaseRescuePersonHealth").Invoke(bar, new object[] { amount });
	}

	[Fact]
	public void WavesBySpawnerAndMission()
	{
		// Expected terrorists per mission, at index n - 1: mission 9 expects 8. RescuePerson3
		// exists only in missions 3 to 5 and 13 to 15, and RescuePerson5 only in 5 and 15.
		int[] sizes = { 1, 2, 4, 4, 5, 5, 5, 6, 8, 8, 2, 3, 3, 5, 6, 2, 2, 2, 2, 2 };
		for (int n = 1; n <= 20; n++)
		{
			Mission(n);
			Assert.Equal(sizes[n - 1], Enemies);
			Assert.Equal(new[] { 3, 4, 5, 13, 14, 15 }.Contains(n), Active("RescuePerson3"));
			Assert.Equal(n == 5 || n == 15, Active("RescuePerson5"));
		}
	}

	/// <summary>
	/// Cosine of the angle between forward and the line to the target, taking forward as unit
	/// length. 0.99 is within about 8 degrees, 0.95 about 18 and 0.999 about 2.6. A target at the
	/// same position gives NaN, so every check fails.
	/// </summary>
	static float Facing(Transform t, Vector3 target)
	{
		Vector3 d = target - t.position;
		Vector3 f = t.forward;
		return (f.x * d.x + f.y * d.y + f.z * d.z) / d.magnitude;
	}

	[Fact]
	public void StandingEnemyGoesToStandingPointAndFiresAtHostage()
	{
		Mission(1);
		Do("wait 7");
		GameObject enemy = GameObject.FindGameObjectWithTag("terrorist");
		Assert.Contains(GameObject.FindGameObjectsWithTag("StandingPos"), p => (p.transform.position - enemy.transform.position).magnitude <= 1f);
		Transform soldier = enemy.transform.Find("soldier");
		Assert.True(soldier.gameObject.animation.IsPlaying("Fire_standing"));
		Assert.True(Facing(soldier, Hostage.transform.position) > 0.99f);
		Transform firePoint = enemy.transform.Find("firePoint");
		Assert.True(firePoint.GetComponent<lineHandler>().enabled && firePoint.Find("muzzleFlash").gameObject.activeInHierarchy);
	}

	[Fact]
	public void MovingEnemiesCrouchAtHidePointsAndFireAtOthers()
	{
		Mission(7);
		GameObject[] positions = Find("LevelHandler").GetComponent<Mode1Handler>().positions;
		bool crouched = false, fired = false;
		// Polls 40 × 0.5 = 20 seconds. An enemy crouching at a hide point must not be firing, and
		// at least one must fire from another point.
		for (int i = 0; i < 40; i++)
		{
			Do("wait 0.5");
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("terrorist"))
			{
				GameObject at = positions.FirstOrDefault(p => (p.transform.position - enemy.transform.position).magnitude <= 1f);
				Animation soldier = enemy.transform.Find("soldier").gameObject.animation;
				bool firing = enemy.transform.Find("firePoint").GetComponent<lineHandler>().enabled;
				if (at != null && at.tag == "hideP" && soldier.IsPlaying("From_standing_to_squat")) { crouched = true; Assert.False(firing); }
				if (at != null && at.tag != "hideP" && soldier.IsPlaying("Fire_standing")) fired |= firing;
			}
		}
		Assert.True(crouched && fired);
	}

	[Fact]
	public void ParachutistLandsFacingHostageFiresAndDropsParachute()
	{
		Mission(3);
		GameObject para = GameObject.FindGameObjectsWithTag("terrorist").First(e => e.GetComponent<ParachuteEnemy>() != null);
		// At 3 seconds the parachutist is still in the air with the parachute. By 7.5 it stands
		// exactly on a landing_area, has lost its Rigidbody, faces the hostage and fires. The
		// parachute is gone 0.5 seconds later.
		Do("wait 3");
		Assert.True(para.transform.position.y > 0f && para.transform.Find("parachute") != null);
		Do("wait 4.5");
		Assert.Contains(GameObject.FindGameObjectsWithTag("landing_area"), p => (p.transform.position - para.transform.position).magnitude == 0f);
		Assert.True(Facing(para.transform, Hostage.transform.position) > 0.95f);
		Assert.True(para.transform.Find("firePoint").GetComponent<lineHandler>().enabled);
		Assert.Null(para.GetComponent<Rigidbody>());
		Assert.True(para.transform.Find("soldier").gameObject.animation.IsPlaying("Fire_standing"));
		Do("wait 0.5");
		Assert.Null(para.transform.Find("parachute"));
	}

	[Fact]
	public void ParachuteDropsOnGround()
	{
		Mission(3);
		GameObject para = GameObject.FindGameObjectsWithTag("terrorist").First(e => e.GetComponent<ParachuteEnemy>() != null);
		GameObject ground = new GameObject("ground");
		ground.tag = "Ground";
		// OnCollisionEnter is not public, so it is reached through NonPublic reflection with a
		// collider tagged Ground.
		MethodInfo hit = typeof(ParachuteEnemy).GetMethod("OnCollisionEnter", BindingFlags.Instance | BindingFlags.NonPublic);
		hit.Invoke(para.GetComponent<ParachuteEnemy>(), new object[] { new Collision(ground.AddComponent<Collider>()) });
		Assert.Null(para.GetComponent<Rigidbody>());
		Do("wait 0.5");
		Assert.Null(para.transform.Find("parachute"));
		// Once the parachute is dropped, exactly two children remain.
		Assert.Equal(2, para.transform.childCount);
	}

	[Fact]
	public void EnemyFiresEverySecondUntilNoLongerTerrorist()
	{
		Mission(1);
		Do("wait 7");
		int before = Count(Output, "[sound] enemyFireSound");
		Do("wait 3");
		// Three shots in three seconds means one per second. Once the enemy is retagged the total
		// stays the same, so no further shots are fired.
		Assert.Equal(3, Count(Output, "[sound] enemyFireSound") - before);
		GameObject.FindGameObjectWithTag("terrorist").tag = "Untagged";
		Do("wait 3");
		Assert.Equal(3, Count(Output, "[sound] enemyFireSound") - before);
	}

	// GP01, DesertScene and GamePlayRegion04 hit the hostage's bar by 0.333, GamePlayRegion01 the
	// player by 0.1.
	[Theory]
	[InlineData(3, true)]
	[InlineData(6, false)]
	[InlineData(13, true)]
	[InlineData(16, true)]
	public void EnemyHitLandsOnHostageOrPlayer(int mission, bool onHostage)
	{
		Mission(mission);
		// Polls up to 60 × 0.5 = 30 seconds, until either the hostage's bar or the player's health
		// drops.
		for (int i = 0; i < 60 && Bar.sliderValue == 1f && Player.healthValue == 1f; i++) Do("wait 0.5");
		if (onHostage)
		{
			Assert.Equal(1f, Player.healthValue);
			// Each hit takes 0.333: after two hits the bar is 0.334, and 0.666 / 0.333 = 2. The
			// count must be a whole number to within 0.01.
			float hits = (1f - Bar.sliderValue) / 0.333f;
			Assert.True(hits >= 1f && System.Math.Abs(hits - System.Math.Round(hits)) < 0.01f);
		}
		else
		{
			Assert.Equal(1f, Bar.sliderValue);
			// One 0.1 hit takes the player from 1 to 0.9, compared to three decimals.
			Assert.Equal(0.9f, Player.healthValue, 3);
			Assert.Contains("[vibrate]", Output);
		}
	}

	[Fact]
	public void HostageDiesWhenBarLandsNearZero()
	{
		Mission(1);
		// Two hits leave 0.334 and the hostage alive. The third leaves 0.001, which already counts
		// as dead.
		HitHostage(0.333f);
		HitHostage(0.333f);
		Assert.Equal("Rescue", Hostage.tag);
		HitHostage(0.333f);
		Assert.Equal("Untagged", Hostage.tag);
		Assert.True(Active("blood(Clone)"));
		Camera deathCamera = Hostage.transform.Find("deathCamera").GetComponent<Camera>();
		Assert.Equal(4f, deathCamera.depth);
		Assert.True(Hostage.GetComponent<Animator>().GetBool("isDead"));
		Assert.Equal(0f, Hostage.GetComponent<NavMeshAgent>().speed);
		Do("wait 2");
		Assert.True(Active("FailedPanel"));
		// The death camera is raised to depth 4 and set back to -1 by 6 seconds after death.
		// FailedPanel shows by 2 seconds.
		Do("wait 4");
		Assert.Equal(-1f, deathCamera.depth);
	}

	[Fact]
	public void HostageDiesAtNextCheckWhenHitGoesBelowZero()
	{
		Mission(11);
		// 0.5 + 0.333 + 0.5 = 1.333 goes below zero. The bar reads 0, yet the hostage keeps the
		// Rescue tag until a check within 0.3 seconds.
		HitHostage(0.5f);
		HitHostage(0.333f);
		HitHostage(0.5f);
		Assert.Equal("Rescue", Hostage.tag);
		Assert.Equal(0f, Bar.sliderValue);
		Do("wait 0.3");
		Assert.Equal("Untagged", Hostage.tag);
		Do("wait 2");
		Assert.True(Active("FailedPanel"));
	}

	[Fact]
	public void ShotsDrainHostageUntilDead()
	{
		Mission(1);
		Do("shoot");
		// A shot takes 50 hp: 100 → 50 with the bar at 0.5, then 0 with the bar at 0.
		Assert.Equal(50, Hostage.GetComponent<HeathRescuePerson>().hp);
		Assert.Equal(0.5f, Bar.sliderValue);
		Do("shoot");
		Assert.Equal(0, Hostage.GetComponent<HeathRescuePerson>().hp);
		Assert.Equal(0f, Bar.sliderValue);
		Assert.False(Hostage.transform.Find("HealthBarParent").gameObject.activeInHierarchy);
		Assert.Equal("Untagged", Hostage.tag);
		Assert.True(Hostage.GetComponent<Animator>().GetBool("isDead"));
	}

	[Fact]
	public void KillingHitBelowZeroDrainsBarAndFailsMission()
	{
		Mission(1);
		HeathRescuePerson health = Hostage.GetComponent<HeathRescuePerson>();
		// 100 − 60 − 60 = −20: a hit below zero still sets the bar to 0 and fails the mission by 2
		// seconds.
		health.ApplyDamage(60, Vector3.forward, 0);
		health.ApplyDamage(60, Vector3.forward, 0);
		Assert.Equal(0f, Bar.sliderValue);
		Do("wait 2");
		Assert.True(Active("FailedPanel"));
	}

	[Fact]
	public void TwoArgumentDamageKillsWithoutBarAndCopyTransformsRecurses()
	{
		Mission(16);
		HeathRescuePerson health = Hostage.GetComponent<HeathRescuePerson>();
		// The two-argument form lowers hp (100 → 40) but leaves the bar at 1. The second hit kills
		// and hides the bar.
		health.ApplyDamage(60, Vector3.forward);
		Assert.Equal(40, health.hp);
		Assert.Equal(1f, Bar.sliderValue);
		health.ApplyDamage(60, Vector3.forward);
		Assert.False(Hostage.transform.Find("HealthBarParent").gameObject.activeInHierarchy);
		Assert.Equal("Untagged", Hostage.tag);
		GameObject ragdoll = new GameObject("ragdoll");
		GameObject part = new GameObject("HealthBarParent");
		part.transform.parent = ragdoll.transform;
		// CopyTransformsRecurse is expected to match children by name. The ragdoll's
		// HealthBarParent takes the hostage's HealthBarParent position, (1, 2, 3).
		Hostage.transform.Find("HealthBarParent").position = new Vector3(1f, 2f, 3f);
		health.CopyTransformsRecurse(Hostage.transform, ragdoll);
		Assert.Equal(0f, (Hostage.transform.position - ragdoll.transform.position).magnitude);
		Assert.Equal(0f, (new Vector3(1f, 2f, 3f) - part.transform.position).magnitude);
	}

	[Fact]
	public void HostageRunsToVehicleOnceShotIsFired()
	{
		Mission(1);
		Do("wait 0.5");
		// The hostage starts at (0, 0, 10). Once shooting starts it runs towards +x.
		Assert.Equal(0f, (Hostage.transform.position - new Vector3(0f, 0f, 10f)).magnitude);
		Do("kill", "wait 1");
		Assert.Contains("[sound] personHelpSound", Output);
		Assert.True(Hostage.GetComponent<Animator>().GetBool("isFire"));
		Assert.True(Hostage.transform.position.x > 0f);
		// Counted from the kill: the hostage is gone by 7 seconds and the helicopter is still
		// grounded at 16.5. It takes off by 17.5, and the panel shows by 20.5.
		Do("wait 6");
		Assert.False(Active("RescuePerson"));
		Do("wait 9.5");
		Assert.False(Find("helicopter").GetComponent<TakingFlightHeli>().enabled);
		Do("wait 1");
		Assert.True(Find("helicopter").GetComponent<TakingFlightHeli>().enabled);
		Assert.True(Find("helicopter").transform.position.y > 0f);
		Do("wait 3");
		Assert.True(Active("MissionCompletePanel"));
	}

	[Fact]
	public void RescueDoesNotCountOnceMissionFailed()
	{
		Mission(1);
		Do("kill", "wait 8");
		// The player dies after the hostage has boarded but before completion, so the mission
		// fails and mission 2's lock stays unsaved.
		Player.DecreasePlayerHealth(1f);
		Do("wait 15");
		Assert.True(Active("FailedPanel"));
		Assert.False(Active("MissionCompletePanel"));
		Assert.Null(PlayerPrefs.GetString("Level2Lock", null));
	}

	// ScoreLevel12, Score3 and Score4: won once no terrorist is left and the hostage is saved.
	[Theory]
	[InlineData(2, "Level3Lock")]
	[InlineData(11, "Level12Lock")]
	[InlineData(16, "Level17Lock")]
	[InlineData(19, "Level20Lock")]
	public void RescueMissionWonUnlocksNext(int mission, string unlocked)
	{
		Mission(mission);
		while (Enemies > 1) Do("kill");
		Do("wait 20");
		Assert.False(Active("MissionCompletePanel"));
		Do("kill", "wait 1");
		Assert.Equal("False", PlayerPrefs.GetString(unlocked, null));
		Assert.False(Active("MissionCompletePanel"));
		// The unlock is saved within 1 second of the last kill, but the panel only shows between 1
		// and 2.5 seconds.
		Do("wait 1.5");
		Assert.True(Active("MissionCompletePanel") && !Active("HudPanel") && !Active("m24_gun"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(11)]
	[InlineData(16)]
	public void RescueMissionFailsWhenHostageDies(int mission)
	{
		Mission(mission);
		Do("shoot", "shoot", "wait 2.5");
		Assert.True(Active("FailedPanel") && Active("RedBlood") && Active("SpBlack"));
		Assert.False(Active("HudPanel"));
		Assert.Equal(0f, AudioListener.volume);
	}

	// Score: won once the kills reach the mission's target.
	[Theory]
	[InlineData(6, 5, "Level7Lock", 3)]
	[InlineData(7, 5, "Level8Lock", 5)]
	[InlineData(8, 6, "Level9Lock", 5)]
	[InlineData(9, 8, "Level10Lock", 5)]
	[InlineData(10, 8, "Level11Lock", 5)]
	public void KillMissionWonAtTarget(int mission, int target, string unlocked, int hostages)
	{
		Mission(mission);
		// One kill short of the target saves nothing, even after 3 seconds.
		for (int i = 1; i < target; i++) Do("kill");
		Do("wait 3");
		Assert.Null(PlayerPrefs.GetString(unlocked, null));
		Do("kill", "wait 0.5");
		Assert.Equal("False", PlayerPrefs.GetString(unlocked, null));
		Vector3 spawn = Find(mission + "thLevelResPos").transform.position;
		Assert.Equal(hostages, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "rescuedPerson(Clone)" && (g.transform.position - spawn).magnitude == 0f));
		// Completion shows between 6 and 6.5 seconds after the target kill. The Untagged
		// rescuedPerson clones stand exactly on the mission's ResPos.
		Do("wait 5.5");
		Assert.False(Active("MissionCompletePanel"));
		Do("wait 0.5");
		Assert.True(Active("MissionCompletePanel"));
	}

	[Fact]
	public void PlayerHitShowsOneFirstAidBoxAndHitImageAndRecovers()
	{
		Mission(6);
		while (Player.healthValue == 1f) Do("wait 0.5");
		Assert.Contains("[vibrate]", Output);
		Assert.True(Active("playerHitImage"));
		// A hit shows exactly one of the two first-aid boxes.
		Assert.Equal(1, new[] { "firstAidBox1", "firstAidBox2" }.Count(Active));
		Assert.Equal(Player.healthValue, Find("playerHealthBar").GetComponent<UISlider>().sliderValue);
		foreach (GameObject box in Player.firstAidBox) box.SetActive(false);
		Player.DecreasePlayerHealth(0.1f);
		Assert.Equal(0, new[] { "firstAidBox1", "firstAidBox2" }.Count(Active));
		Find("playerHitImage").GetComponent<HitImageDeActive>().DisableThisImage();
		Assert.False(Active("playerHitImage"));
		// Health is capped at 1: at most 0.8 plus 0.5 gives 1, not more.
		Player.IncreasePlayerHealth(0.5f);
		Assert.Equal(1f, Player.healthValue);
		Assert.Equal(1f, Find("playerHealthBar").GetComponent<UISlider>().sliderValue);
	}

	[Fact]
	public void PlayerDiesAtZeroHealth()
	{
		Mission(6);
		Player.DecreasePlayerHealth(0.5f);
		Player.DecreasePlayerHealth(0.5f);
		Assert.True(Active("FailedPanel") && Active("RedBlood") && Active("SpBlack"));
		Assert.False(Active("HudPanel") || Active("gunView") || Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Contains("[ad] interstitial shown", Output);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestores()
	{
		Mission(1);
		Do("wait 2", "click btnPause");
		Assert.Contains("[ad] interstitial shown", Output);
		Assert.True(Active("PauseGamePanel"));
		Assert.False(Active("HudPanel") || Active("m24_gun") || Active("RadarCam") || Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Equal(0f, Time.timeScale);
		Vector3 enemy = GameObject.FindGameObjectWithTag("terrorist").transform.position;
		Do("wait 3");
		// With a time scale of 0, the enemy must not move during a 3-second wait.
		Assert.Equal(0f, (enemy - GameObject.FindGameObjectWithTag("terrorist").transform.position).magnitude);
		Do("click btnResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("HudPanel") && Active("m24_gun") && Active("RadarCam") && Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.False(Active("PauseGamePanel"));
	}

	[Theory]
	[InlineData("btnReplay", 1)]
	[InlineData("btnHome", 0)]
	public void PausedButtonsReloadOrGoHome(string button, int scene)
	{
		Mission(1);
		// The kill comes while paused, when no gun shows, so the enemy survives. Replay gives one
		// terrorist again and home none, and both restore the time scale to 1.
		Do("wait 2", "click btnPause", "kill", "click " + button, "wait 0.1");
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(scene == 1 ? 1 : 0, Enemies);
	}

	[Fact]
	public void FailedPanelRetryReloadsAndMoreOpensStore()
	{
		Mission(1);
		Do("shoot", "shoot", "wait 2.5", "click btnRetry", "wait 0.1");
		Assert.Equal(100, Hostage.GetComponent<HeathRescuePerson>().hp);
		Assert.True(Active("HudPanel"));
		Mission(2);
		Do("kill", "kill", "wait 25", "click btnMore");
		Assert.Contains("[browser] https://store.example/apps/details?id=com.example.sniper.game", Output);
	}

	// btnNext saves the next mission: after 5, 10 and 15 the next scene loads, else this one again.
	[Theory]
	[InlineData(2, 1)]
	[InlineData(5, 2)]
	[InlineData(10, 3)]
	[InlineData(15, 4)]
	public void NextSavesNextMissionAndLoadsItsScene(int mission, int scene)
	{
		Mission(mission);
		while (Enemies > 0) Do("kill");
		for (int i = 0; i < 60 && !Active("MissionCompletePanel"); i++) Do("wait 0.5");
		Do("click btnNext", "wait 1");
		Assert.Equal(mission + 1, PlayerPrefs.GetInt("CurrentResuceLevel"));
		Assert.Equal(scene, Application.loadedLevel);
		Assert.True(Active("HudPanel") && !Active("MissionCompletePanel"));
	}

	[Fact]
	public void EverySoundPlaysThroughMainCamera()
	{
		Mission(1);
		SoundHandler sound = Find("LevelHandler").GetComponent<SoundHandler>();
		sound.PlayButtonSound();
		sound.PlayDeathSound();
		sound.PlayEnemyFireSound();
		sound.PlayTypeWriterSound();
		sound.PlayEnemyDeathSound();
		sound.PlayHelpSound();
		foreach (string clip in new[] { "buttonSound", "deathSound", "enemyFireSound", "typeWriter", "enemyDeathSound", "personHelpSound" })
			Assert.Contains("[sound] " + clip, Output);
	}

	[Fact]
	public void DocDriftsBackAfterShotAndBarFacesCamera()
	{
		Mission(1);
		Do("wait 0.5");
		Assert.Equal(0f, Find("DocScript").transform.position.z);
		Do("kill", "wait 1");
		// Counted from the kill, DocScript drifts back past z = −0.9 within 1 second and is gone
		// by 2.
		Assert.True(Find("DocScript").transform.position.z < -0.9f);
		Do("wait 1");
		Assert.False(Active("DocScript"));
		Transform bar = Hostage.transform.Find("HealthBarParent");
		// The health bar must face the camera to within about 2.6 degrees.
		Assert.True(Facing(bar, Camera.main.transform.position) > 0.999f);
	}
}
