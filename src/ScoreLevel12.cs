/*
 * Decides the outcome of a rescue level. Awake reads the saved level from CurrentResuceLevel, or 1
 * if the key is absent. Start caches LevelHandler's panels and gun, clears the flags and runs
 * GameStatusChecker every 0.5 s after a 2 s delay. A win needs no active terrorist-tagged objects
 * plus isPersonSaved, which RescueAI sets; it unlocks the next level and shows the complete panel
 * 2 s later. isRescuePersonDied brings up the failure screen at once.
 */
using UnityEngine;

public class ScoreLevel12: MonoBehaviour {
	
	public int noOfEnemiesKilled;
	int needToKillInLevel;
	int currentLevelNumber;
	
	GameObject playerObj;
	GameObject objFinder;
	public bool isRescuePersonDied;
	GameObject HudPanell;
	GameObject PausePanell;
	
	GameObject missionComPanel;
	GameObject missionFailedPanel;
	GameObject gunView;
	GameObject m24Gunn;
	GameObject blackImage;
	GameObject redBloddImage;
	GameObject RADARCamera;
	
	public GameObject rescuePerson;
	string modeVisePrefs;
	int currentLevel;
	public bool isPersonSaved;
	
	void Awake()
	{
		
			currentLevel=PlayerPrefs.GetInt("CurrentResuceLevel",1);
			
			if(currentLevel==1)
			{
				needToKillInLevel=1;
			}
			
	}
	
	// Use this for initialization
	void Start () {
		
			InvokeRepeating("GameStatusChecker",2.0f,0.5f);
			
			
		// This overrides the Awake value; for level 1 both give 1.
		needToKillInLevel=currentLevel;
		
				
		objFinder = GameObject.Find("LevelHandler");
		HudPanell=objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj=objFinder.GetComponent<LevelHandler>().Player;
		
		PausePanell=objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		
		missionComPanel=objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		missionFailedPanel=objFinder.GetComponent<LevelHandler>().FailedPanel;
		
		blackImage=objFinder.GetComponent<LevelHandler>().SpBlack;
		redBloddImage=objFinder.GetComponent<LevelHandler>().RedBlood;
		
		
		
		
		
		gunView=objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn=objFinder.GetComponent<LevelHandler>().m24_gun;
		
		RADARCamera=objFinder.GetComponent<LevelHandler>().RadarCam;
		
		// The flags are reset here, so a write from another component before this Start would be
		// lost.
		noOfEnemiesKilled=0;
		isRescuePersonDied=false;
		
		
		
		
		
		isPersonSaved=false;
		print(Application.loadedLevelName);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	
	}
	
	void GameStatusChecker()
	{
		
		
		// Only active objects are found. With 3 terrorists left, Length is 3 and no win is
		// declared even if the person is saved.
		GameObject[] tempArrayObj = GameObject.FindGameObjectsWithTag("terrorist");
		if(tempArrayObj.Length<=0 && isPersonSaved)
		{
			print("WIN");
			Invoke("GameComplete",2);
			
			NextLevelUnlocker();
			
			CancelInvoke("GameStatusChecker");
		}
		
		if(isRescuePersonDied)
		{
			MissionFailed();
			print("died");
			CancelInvoke("GameStatusChecker");
		}
	}
	
	void AssignKilledTask(int num)
	{
	
	
	}
	
void HidingGunMethod()
	{
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		
		
		m24Gunn.GetComponent<Gun>().Zooming=false;
		
		m24Gunn.SetActive(false);
	}
	
	void ShowIntersertialAdds()
	{
      GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
       
    }
	
	
	
	
	
	
	
	/// <summary>
	/// Runs through Invoke 2 s after the win check passes.
	/// </summary>
	void GameComplete()
	{
		HidingGunMethod();
		HudPanell.SetActive(false);
		missionComPanel.SetActive(true);
		
		ShowIntersertialAdds();
		
	}
	void MissionFailed()
	{
		// Mutes all audio through the global listener volume before the failure panel and blood
		// overlays appear.
		AudioListener.volume=0;
		HidingGunMethod();
		
		HudPanell.SetActive(false);
		missionFailedPanel.SetActive(true);
		redBloddImage.SetActive(true);
		blackImage.SetActive(true);
		ShowIntersertialAdds();
		CancelInvoke("GameStatusChecker");
		
	}
	
	
		
	
	void NextLevelUnlocker()
	{
		// Levels 1 to 5 and 11 to 19 unlock the next lock key; Score unlocks after 6 to 10.
		currentLevel=PlayerPrefs.GetInt("CurrentResuceLevel",1);
	
	if(currentLevel==1)
	{
		PlayerPrefs.SetString("Level2Lock","False");
	}
	
	else if(currentLevel==2)
	{
		PlayerPrefs.SetString("Level3Lock","False");
	}
	else if(currentLevel==3)
	{
		PlayerPrefs.SetString("Level4Lock","False");
	}
	else if(currentLevel==4)
	{
		PlayerPrefs.SetString("Level5Lock","False");
	}
	
	else if(currentLevel==5)
	{
		PlayerPrefs.SetString("Level6Lock","False");
	}
	else if(currentLevel>=11 && currentLevel<=19)
	{
		// Builds the key from the level number; level 12 writes Level13Lock as False.
		PlayerPrefs.SetString("Level"+(currentLevel+1)+"Lock","False");
	}
	
	}
	
	
	
}
