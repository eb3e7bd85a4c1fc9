// The start: does the Unity player's part for the game's scripts. It builds the scenes, loads the
// menu and reads commands, one a line: click NAME, wait SECONDS, shoot, kill, state, quit. Its
// arguments, KEY=VALUE, are prefs saved before the run, as a device keeps them (a number saves an
// int).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly string[] panels = { "MainMenuPanel", "ExitDialogPanel", "chapterBGPanel", "chapter1Panel", "chapter2Panel", "chapter3Panel",
		"chapter4Panel", "missionBriefingPanel", "HudPanel", "PauseGamePanel", "MissionCompletePanel", "FailedPanel" };

	public static void Main(string[] args)
	{
		Boot(args);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && Command(line)) { }
	}

	public static void Boot(params string[] prefs)
	{
		foreach (string[] kv in prefs.Select(p => p.Split('=', 2)))
		{
			int n;
			if (int.TryParse(kv[1], out n)) PlayerPrefs.SetInt(kv[0], n); else PlayerPrefs.SetString(kv[0], kv[1]);
		}
		Scenes.Register();
		UnityEngine.Random.seed = 1;
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	// Runs one command; false for quit.
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click" when arg != "":
				Engine.Frame(() => Click(arg));
				break;
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Run(seconds);
				break;
			case "shoot":
				Engine.Frame(Shoot);
				break;
			case "kill":
				Engine.Frame(Kill);
				break;
			case "state":
				State();
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Engine.Log("commands: click NAME, wait SECONDS, shoot, kill, state, quit");
				break;
		}
		return true;
	}

	// NGUI's tap on a button.
	static void Click(string name)
	{
		GameObject button = GameObject.Find(name);
		if (button == null) Engine.Log("no active object " + name);
		else button.SendMessage("OnClick");
	}

	// The player's rifle: a shot, and its bullet hitting the hostage.
	static void Shoot()
	{
		if (!GunShown()) return;
		Gun.isFired = true;
		GameObject hostage = GameObject.Find("RescuePerson");
		if (hostage == null) { Engine.Log("no hostage to hit"); return; }
		GameObject bullet = new GameObject("bullet");
		AS_Bullet shot = bullet.AddComponent<AS_Bullet>();
		shot.Damage = 50;
		shot.HitForce = 10f;
		bullet.transform.position = GameObject.Find("Player").transform.position;
		bullet.transform.LookAt(hostage.transform.position);
		hostage.GetComponent<hitBody_rescueP>().OnHit(new RaycastHit { point = hostage.transform.position }, shot);
		UnityEngine.Object.Destroy(bullet);
	}

	// The kit's damage on one enemy: it stops being a terrorist and is removed.
	static void Kill()
	{
		if (!GunShown()) return;
		Gun.isFired = true;
		GameObject enemy = GameObject.FindGameObjectWithTag("terrorist");
		if (enemy == null) { Engine.Log("no enemy left"); return; }
		enemy.transform.root.tag = "Untagged";
		UnityEngine.Object.Destroy(enemy.transform.root.gameObject);
		GameObject handler = GameObject.Find("LevelHandler");
		Score score = handler ? handler.GetComponent<Score>() : null;
		if (score != null) score.noOfEnemiesKilled++;
		Engine.Log("killed " + enemy.name);
	}

	// The player fires only while the game shows the gun: it hides it on pause, death and a mission's end.
	static bool GunShown()
	{
		if (GameObject.Find("m24_gun") != null) return true;
		Engine.Log("no gun to fire");
		return false;
	}

	static void State()
	{
		Engine.Log("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		Engine.Log("panels " + string.Join(" ", panels.Where(p => GameObject.Find(p) != null)));
		Engine.Log("prefs " + Engine.SavedPrefs());
		Engine.Log("timeScale " + Time.timeScale + " volume " + AudioListener.volume);
		Engine.Log("enemies " + GameObject.FindGameObjectsWithTag("terrorist").Length);
		GameObject player = GameObject.Find("Player");
		if (player != null) Engine.Log("player health " + player.GetComponent<PlayerHealth>().healthValue);
		GameObject hostage = GameObject.Find("RescuePerson");
		if (hostage != null)
			Engine.Log("hostage hp " + hostage.GetComponent<HeathRescuePerson>().hp + " bar "
				+ hostage.transform.Find("HealthBarParent").Find("HealthBarRescue").GetComponent<UISlider>().sliderValue);
	}
}
