/*
 * Handles the in-game buttons: one copy of this script sits on each button, and OnClick picks its
 * action from the GameObject's own name. Start caches panels, the player, the gun, the radar
 * camera and the sound component from the LevelHandler object, so every click relies on Start
 * having run first. Pause and Resume switch input, HUD, gun and radar off or on and set
 * Time.timeScale to 0 or 1. Next writes the advanced level key to PlayerPrefs and loads a scene
 * through a one-second Invoke.
 */
using UnityEngine;

public class ButtonClicksForGamePlay : MonoBehaviour {
	
	GameObject playerObj;
	GameObject objFinder;
	
	
	GameObject HudPanell;
	GameObject PausePanell;
	GameObject FailedPanelll;
	GameObject gunView;
	GameObject m24Gunn;
	GameObject RADARCamera;
	GameObject BloodImage;
	GameObject BlackImage;
	
	
	private SoundHandler soundObj;
	string currentSceneName;
	
	
	
	/// <summary>
	/// Needs an object named LevelHandler that carries both a LevelHandler and a SoundHandler
	/// component; each reference is read once here and kept for the life of the scene.
	/// </summary>
	void Start () {
		
		
		
		objFinder = GameObject.Find("LevelHandler");
									
		HudPanell=objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj=objFinder.GetComponent<LevelHandler>().Player;
		
		PausePanell=objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		
		FailedPanelll=objFinder.GetComponent<LevelHandler>().FailedPanel;		
		gunView=objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn=objFinder.GetComponent<LevelHandler>().m24_gun;
		RADARCamera=objFinder.GetComponent<LevelHandler>().RadarCam;
		
		BloodImage=objFinder.GetComponent<LevelHandler>().RedBlood;
		BlackImage=objFinder.GetComponent<LevelHandler>().SpBlack;
		soundObj = objFinder.GetComponent<SoundHandler>();
		currentSceneName=Application.loadedLevelName;

	}
	
	void Update () {
		
		
		
	}
	
	/// <summary>
	/// Called as a message by name. The button sound plays before any branch, so a button whose
	/// name matches no branch still plays it.
	/// </summary>
	void OnClick () 
	{
		
		soundObj.PlayButtonSound();
		if(name=="btnPause")
		{
			
			
			
			// Needs an object tagged ads that has a receiver for show_admob_interstitial.
			ShowIntersertialAdds();
			playerObj.GetComponent<FPSInputController>().enabled=false;
			HudPanell.SetActive(false);
			PausePanell.SetActive(true);
			HidingGunMethod();
			RADARCamera.SetActive(false);
			Time.timeScale=0.0f;	
			
		}
		else if(name=="btnNext")
		{
			
			// ScoreLevel12 reads this same key in Awake. Keys 5, 10 and 15 load the next scene
			// index. Any other key reloads the current scene with the incremented key; for
			// example, key 7 stores 8 and reloads.
			int currentLevelKey = PlayerPrefs.GetInt("CurrentResuceLevel");
			
			
			print("AB hai "+currentLevelKey);
			
				if(currentLevelKey==5)
				{   PlayerPrefs.SetInt("CurrentResuceLevel",currentLevelKey+1);
					// Invoke counts scaled time, so the one-second delay only passes while
					// Time.timeScale is above zero.
					Invoke("LoadedLevelNextFrom5To6",1);
				}
				else if(currentLevelKey==10)
				{ PlayerPrefs.SetInt("CurrentResuceLevel",currentLevelKey+1);
					Invoke("LoadedLevelNextFrom5To6",1);
				}
				else if(currentLevelKey==15)
				{
					PlayerPrefs.SetInt("CurrentResuceLevel",currentLevelKey+1);
					Invoke("LoadedLevelNextFrom5To6",1);
				}
				
				else
				{	PlayerPrefs.SetInt("CurrentResuceLevel",currentLevelKey+1);
					Invoke("LoadedLevelNext",1);
				}
			
		}
		else if(name=="btnMore")
		{
			
			Application.OpenURL("https://store.example/apps/details?id=com.example.sniper.game");
		}
		else if(name=="btnReplay")
		{
			Time.timeScale=1;
			Application.LoadLevel(Application.loadedLevel);
			

		}
		else if(name=="btnRetry")
		{
		
			
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		else if(name=="btnHome")
		{
			
			Time.timeScale=1;
			Application.LoadLevel(0);
		}
		else if(name=="btnResume")
		{
			
			
			Time.timeScale=1;
			playerObj.GetComponent<FPSInputController>().enabled=true;
			
			RADARCamera.SetActive(true);
			
			gunView.SetActive(true);
			PausePanell.SetActive(false);
			HudPanell.SetActive(true);
			m24Gunn.SetActive(true);
			print("rr");
		}
		
		
		
	}
	
	/// <summary>
	/// Looks the player up by the name Player instead of using playerObj. Zooming is cleared before
	/// the gun is deactivated, so the flag is false when btnResume turns the gun back on.
	/// </summary>
	void HidingGunMethod()
	{
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		
		
		m24Gunn.GetComponent<Gun>().Zooming=false;
		
		m24Gunn.SetActive(false);
	}
	
	void LoadedLevelNext()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	void LoadedLevelNextFrom5To6()
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	void ShowIntersertialAdds()
	{
      GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
       
    }
	
}
