/*
 * Decides when a rescue level is won. Awake reads the saved level number and sets how many kills
 * it needs, Start finds the UI and spawn point through the LevelHandler and begins polling, and
 * GameStatusChecker compares the public kill counter with that target twice a second. On a win it
 * unlocks later levels in PlayerPrefs, spawns copies of the rescue prefab at the level's spawn
 * point and stops polling. Six seconds later, GameComplete hides the gun and HUD, shows the
 * mission-complete panel and asks for an interstitial ad.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	/// <summary>
	/// Read by GameStatusChecker; nothing in this class raises it.
	/// </summary>
	public int noOfEnemiesKilled;
    int needToKillInLevel;
	int currentLevelNumber;

	GameObject playerObj;
	GameObject objFinder;

	GameObject HudPanell;
	GameObject PausePanell;
	GameObject missionComPanel;


	GameObject gunView;
	GameObject m24Gunn;

	GameObject RADARCamera;
    public GameObject rescuePerson;
    string modeVisePrefs;
    GameObject rescueSpawnPoint;
    int currentLevel;
	// Use this for initialization
    void Awake()
    {
        string sceneName = Application.loadedLevelName;
        // Falls back to level 6 when no value has been saved under this key yet.
        currentLevel = PlayerPrefs.GetInt("CurrentResuceLevel",6);
        // Targets are set only for levels 6 to 10 in this scene; any other scene or level leaves
        // needToKillInLevel at 0, so the first check already counts as a win.
        if (sceneName == "GamePlayRegion01")
        {
            if (currentLevel == 6)
            {
                needToKillInLevel = 5;
            }
            if (currentLevel == 7)
            {
                needToKillInLevel = 5;
            }
            if (currentLevel == 8)
            {
                needToKillInLevel = 6;
            }
            if (currentLevel == 9)
            {
                needToKillInLevel = 8;
            }
            if (currentLevel == 10)
            {
                needToKillInLevel = 8;
            }
        }
    }
	void Start ()
    {
        // Polling starts 2 seconds in and repeats every 0.5 seconds until a win cancels it.
        InvokeRepeating("GameStatusChecker", 2, 0.5f);
		objFinder = GameObject.Find("LevelHandler");
		HudPanell = objFinder.GetComponent<LevelHandler> ().HudPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		PausePanell = objFinder.GetComponent<LevelHandler> ().PauseGamePanel;
		missionComPanel = objFinder.GetComponent<LevelHandler> ().MissionCompletePanel;

		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn = objFinder.GetComponent<LevelHandler>().m24_gun;


		RADARCamera = objFinder.GetComponent<LevelHandler>().RadarCam;
        // The spawn point is found by a name built from the level number, e.g. level 7 looks for
        // "7thLevelResPos".
        rescueSpawnPoint = GameObject.Find(currentLevel+"thLevelResPos");
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

	void GameStatusChecker()
	{
         print(noOfEnemiesKilled);
         print("Total target" + needToKillInLevel);
         // Same as noOfEnemiesKilled >= needToKillInLevel, so a count that passes the target
         // between two checks still wins.
         if (noOfEnemiesKilled == needToKillInLevel || noOfEnemiesKilled > needToKillInLevel)
         {
             print("WIN");
            
            
             // Level 6 unlocks level 7 and spawns three rescue copies; levels 7 and 8 each unlock
             // the next level and spawn five.
             if (currentLevel == 6)
             {
                 PlayerPrefs.SetString("Level7Lock", "False");
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
             }
             else if (currentLevel == 7)
             {
                 PlayerPrefs.SetString("Level8Lock", "False");
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
             }
             else if (currentLevel == 8)
             {
                 PlayerPrefs.SetString("Level9Lock", "False");
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
             }
             else if (currentLevel == 9 || currentLevel == 10)
             {
                 // Levels 9 and 10 share this branch, and both unlock levels 10 and 11.
                 PlayerPrefs.SetString("Level10Lock", "False");
                 PlayerPrefs.SetString("Level11Lock", "False");
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
                 Instantiate(rescuePerson, rescueSpawnPoint.transform.position, rescueSpawnPoint.transform.rotation);
             }

             // Cancelling the repeat means the win branch, including its spawns and unlocks, runs
             // only once.
             Invoke("GameComplete", 6f);
             CancelInvoke("GameStatusChecker");
         }
	}

	void AssignKilledTask(int num)
	{
	}

	void HidingGunMethod()
	{
        // Disabling this controller stops player input before the zoom is cleared and the gun is
        // hidden.
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
		m24Gunn.GetComponent<Gun>().Zooming = false;
		m24Gunn.SetActive(false);
	}

	void ShowIntersertialAdds()
	{
		// SendMessage calls show_admob_interstitial on any component of the object tagged "ads"
		// that defines it.
		GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
	}

    void GameComplete()
    {
        // Hides the gun and HUD before the mission-complete panel appears and the ad is requested.
        HidingGunMethod();
        HudPanell.SetActive(false);
		missionComPanel.SetActive(true);
	    ShowIntersertialAdds();
    }
}
