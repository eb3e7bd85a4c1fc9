/*
 * Holds the menu's panel, button, lock-sprite and mission-label references, assigned in the
 * inspector, for MenuButtonClicks to copy in its Start. In Awake it hides the lock sprite of each
 * level saved as unlocked in PlayerPrefs. In Start it restores the saved sound setting by showing
 * the matching sound button and setting the global volume. Level unlock state is stored as strings
 * under keys of the form "LevelNLock", and the sound setting is stored under "SoundValue".
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {

	/// <summary>
	/// Public fields assigned in the inspector; MenuButtonClicks reads these exact field names.
	/// </summary>
	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	// chapter background
	public GameObject chapterBGPanel;
	public GameObject chapterPanelOne;
	public GameObject chapterPanelTwo;
	public GameObject chapterPanelThree;
	public GameObject chapterPanelFour;
	
	//mission briefing
	public GameObject missionBriefingPanel;

	// sound handling variable
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;


	//Chapter one locker Objects

	public GameObject level2Lock;
	public GameObject level3Lock;
	public GameObject level4Lock;
	public GameObject level5Lock;

	// Chapter Two locker Objects

	public GameObject level6Lock;
	public GameObject level7Lock;
	public GameObject level8Lock;
	public GameObject level9Lock;
	public GameObject level10Lock;

	//Chapter Three Locker object

	public GameObject level11Lock;
	public GameObject level12Lock;
	public GameObject level13Lock;
	public GameObject level14Lock;
	public GameObject level15Lock;


	//chapter four locker object

	public GameObject level16Lock;
	public GameObject level17Lock;
	public GameObject level18Lock;
	public GameObject level19Lock;
	public GameObject level20Lock; 

	// Mission Labels
	public GameObject mission1Label;
	public GameObject mission2Label;
	public GameObject mission3Label;
	public GameObject mission4Label;
	public GameObject mission5Label;
	public GameObject mission6Label;
	public GameObject mission7Label;
	public GameObject mission8Label;
   public GameObject mission9Label;
    public GameObject mission10Label;
  	public GameObject mission11Label;
	public GameObject mission12Label;
	public GameObject mission13Label;
	public GameObject mission14Label;
	public GameObject mission15Label;
	public GameObject mission16Label;
	public GameObject mission17Label;
	public GameObject mission18Label;
	public GameObject mission19Label;
	public GameObject mission20Label;

	 /// <summary>
	 /// Awake runs before any Start in the scene, so the lock sprites already reflect saved
	 /// progress before the first frame and before any button copies references.
	 /// </summary>
	 void Awake()
	{
		LockerUnclockerChecker();
	}
	void Start () {
	
		// With no saved value the default "True" turns sound on. Any value other than exactly
		// "True" mutes.
		string s=PlayerPrefs.GetString("SoundValue","True");
		   print("SoundV"+s);
		if(s=="True")
		{
			SoundOnBtn.SetActive(true);
			SoundOffBtn.SetActive(false);
			AudioListener.volume=1;
		}
		else{
			SoundOnBtn.SetActive(false);
			SoundOffBtn.SetActive(true);
			AudioListener.volume=0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void LockerUnclockerChecker()
	{
		// Each p variable is one level ahead of its number: p1 reads Level2Lock and p19 reads
		// Level20Lock. The defaults mix "True" and "true", but both count as locked, because only
		// an exact, case-sensitive "False" unlocks.
		string p1=PlayerPrefs.GetString("Level2Lock","True");
		string p2=PlayerPrefs.GetString("Level3Lock","True");
		string p3=PlayerPrefs.GetString("Level4Lock","True");
		string p4=PlayerPrefs.GetString("Level5Lock","True");
		string p5=PlayerPrefs.GetString("Level6Lock","True");
		string p6=PlayerPrefs.GetString("Level7Lock","True");
		string p7=PlayerPrefs.GetString("Level8Lock","True");
		string p8=PlayerPrefs.GetString("Level9Lock","True");
		string p9=PlayerPrefs.GetString("Level10Lock","True");
		string p10=PlayerPrefs.GetString("Level11Lock","true");
		string p11=PlayerPrefs.GetString("Level12Lock","true");
		string p12=PlayerPrefs.GetString("Level13Lock","true");
		string p13=PlayerPrefs.GetString("Level14Lock","true");
		string p14=PlayerPrefs.GetString("Level15Lock","true");
		string p15=PlayerPrefs.GetString("Level16Lock","true");
		string p16=PlayerPrefs.GetString("Level17Lock","true");
		string p17=PlayerPrefs.GetString("Level18Lock","true");
		string p18=PlayerPrefs.GetString("Level19Lock","true");
		string p19=PlayerPrefs.GetString("Level20Lock","true");

		// Locks are only ever hidden here, never shown, so every lock sprite must start active in
		// the scene for a locked level to appear locked.
		if(p1=="False")
		{
			level2Lock.SetActive(false);
		}
		if(p2=="False")
		{
			level3Lock.SetActive(false);
		}
		if(p3=="False")
		{
			level4Lock.SetActive(false);
		}
		if(p4=="False")
		{
			level5Lock.SetActive(false);
		}
		if(p5=="False")
		{
			level6Lock.SetActive(false);
		}
		if(p6=="False")
		{
			level7Lock.SetActive(false);
		}
		if(p7=="False")
		{
			level8Lock.SetActive(false);
		}
		if(p8=="False")
		{
			level9Lock.SetActive(false);
		}
		if(p9=="False")
		{
			level10Lock.SetActive(false);
		}
		if(p10=="False")
		{
			level11Lock.SetActive(false);
		}
		if(p11=="False")
		{
			level12Lock.SetActive(false);
		}
		if(p12=="False")
		{
			level13Lock.SetActive(false);
		}
		if(p13=="False")
		{
			level14Lock.SetActive(false);
		}
		if(p14=="False")
		{
			level15Lock.SetActive(false);
		}
		if(p15=="False")
		{
			level16Lock.SetActive(false);
		}
		if(p16=="False")
		{
			level17Lock.SetActive(false);
		}
		if(p17=="False")
		{
			level18Lock.SetActive(false);
		}
		if(p18=="False")
		{
			level19Lock.SetActive(false);
		}
		if(p19=="False")
		{
			level20Lock.SetActive(false);
		}
	}
}
