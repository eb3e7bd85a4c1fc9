/*
 * Runs the main menu's button clicks: each button carries its own copy of this component, and
 * OnClick branches on the clicked object's name to swap panels, toggle sound, open store pages,
 * quit, or pick a mission. Start copies panel, lock-sprite and label references from the
 * MenuHandler component on the object named "MenuHandler", so every copy drives the same shared
 * objects. Picking a mission stores its number in the static selectedLevel. The start button saves
 * that number to PlayerPrefs and, one second later, GameStart loads a scene whose build index is
 * offset by chapter.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour {

	/// <summary>
	/// Object named "MenuHandler", found in Start; it holds both the MenuHandler and SoundHandler
	/// components this script reads.
	/// </summary>
	GameObject menuFinder;
	GameObject MainMenuPanel;
	GameObject exitDialogPanel;
	GameObject chapterBackGroundPanel;
	GameObject briefingPanel;
	GameObject chp1Panel;
	GameObject chp2Panel;
	GameObject chp3Panel;
	GameObject chp4Panel;
	/// <summary>
	/// The two sound buttons are shown one at a time; clicking the visible one hides it and shows
	/// the other.
	/// </summary>
	GameObject SoundOnButton;
	GameObject SoundOffButton;

	//Locker Objects

	GameObject level2LockSp;
	GameObject level3LockSp;
	GameObject level4LockSp;
	GameObject level5LockSp;
	GameObject level6LockSp;
	GameObject level7LockSp;
	GameObject level8LockSp;
	GameObject level9LockSp;
	GameObject level10LockSp;
	GameObject level11LockSp;
	GameObject level12LockSp;
	GameObject level13LockSp;
	GameObject level14LockSp;
	GameObject level15LockSp;
	GameObject level16LockSp;
	GameObject level17LockSp;
	GameObject level18LockSp;
	GameObject level19LockSp;
	GameObject level20LockSp;

	//Mission Object

	GameObject mission1Label;
	GameObject mission2Label;
	GameObject mission3Label;
	GameObject mission4Label;
	GameObject mission5Label;
	GameObject mission6Label;
	GameObject mission7Label;
	GameObject mission8Label;
	GameObject mission9Label;
	GameObject mission10Label;
	GameObject mission11Label;
	GameObject mission12Label;
	GameObject mission13Label;
	GameObject mission14Label;
	GameObject mission15Label;
	GameObject mission16Label;
	GameObject mission17Label;
	GameObject mission18Label;
	GameObject mission19Label;
	GameObject mission20Label;

	/// <summary>
	/// Static, so the value set by a mission button's instance is the one read by the start
	/// button's separate instance; it also survives a scene reload.
	/// </summary>
	private static int selectedLevel;
	private  GameObject loadingLabel;
	/// <summary>
	/// SoundHandler taken from the same object as MenuHandler; each click plays its button sound
	/// through it.
	/// </summary>
	SoundHandler soundObj;
    /// <summary>
    /// Found by name in Start; its UISprite is enabled when a mission starts to show that loading
    /// is under way.
    /// </summary>
    GameObject loading;
	// Use this for initialization
	void Start () {
		//to find Main Menu Panel
		menuFinder = GameObject.Find("MenuHandler");
         loading = GameObject.Find("loading");
		// References are copied once here, so objects reassigned on MenuHandler later are not seen
		// by this component.
		MainMenuPanel = menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
		exitDialogPanel =menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
		chapterBackGroundPanel= menuFinder.GetComponent<MenuHandler>().chapterBGPanel;
		chp1Panel=menuFinder.GetComponent<MenuHandler>().chapterPanelOne;
		chp2Panel=menuFinder.GetComponent<MenuHandler>().chapterPanelTwo;
		chp3Panel=menuFinder.GetComponent<MenuHandler>().chapterPanelThree;
			chp4Panel=menuFinder.GetComponent<MenuHandler>().chapterPanelFour;
		briefingPanel=menuFinder.GetComponent<MenuHandler>().missionBriefingPanel;

		// Locker Objects
			level2LockSp=menuFinder.GetComponent<MenuHandler>().level2Lock;
	      level3LockSp=menuFinder.GetComponent<MenuHandler>().level3Lock;
	      level4LockSp=menuFinder.GetComponent<MenuHandler>().level4Lock;
	      level5LockSp=menuFinder.GetComponent<MenuHandler>().level5Lock;
	     	level6LockSp=menuFinder.GetComponent<MenuHandler>().level6Lock;
			level7LockSp=menuFinder.GetComponent<MenuHandler>().level7Lock;
	      level8LockSp=menuFinder.GetComponent<MenuHandler>().level8Lock;
	      level9LockSp=menuFinder.GetComponent<MenuHandler>().level9Lock;
	      level10LockSp=menuFinder.GetComponent<MenuHandler>().level10Lock;
	     	level11LockSp=menuFinder.GetComponent<MenuHandler>().level11Lock;
			level12LockSp=menuFinder.GetComponent<MenuHandler>().level12Lock;
	      level13LockSp=menuFinder.GetComponent<MenuHandler>().level13Lock;
	      level14LockSp=menuFinder.GetComponent<MenuHandler>().level14Lock;
	      level15LockSp=menuFinder.GetComponent<MenuHandler>().level15Lock;
	     	level16LockSp=menuFinder.GetComponent<MenuHandler>().level16Lock;
			level17LockSp=menuFinder.GetComponent<MenuHandler>().level17Lock;
	      level18LockSp=menuFinder.GetComponent<MenuHandler>().level18Lock;
	      level19LockSp=menuFinder.GetComponent<MenuHandler>().level19Lock;
	      level20LockSp=menuFinder.GetComponent<MenuHandler>().level20Lock;

		  //Mission Object
		  mission1Label=menuFinder.GetComponent<MenuHandler>().mission1Label;
		  mission2Label=menuFinder.GetComponent<MenuHandler>().mission2Label;
		  mission3Label=menuFinder.GetComponent<MenuHandler>().mission3Label;
		  mission4Label=menuFinder.GetComponent<MenuHandler>().mission4Label;
		  mission5Label=menuFinder.GetComponent<MenuHandler>().mission5Label;
		  mission6Label=menuFinder.GetComponent<MenuHandler>().mission6Label;
		  mission7Label=menuFinder.GetComponent<MenuHandler>().mission7Label;
		  mission8Label=menuFinder.GetComponent<MenuHandler>().mission8Label;
		  mission9Label=menuFinder.GetComponent<MenuHandler>().mission9Label;
		  mission10Label=menuFinder.GetComponent<MenuHandler>().mission10Label;
		  mission11Label=menuFinder.GetComponent<MenuHandler>().mission11Label;
		  mission12Label=menuFinder.GetComponent<MenuHandler>().mission12Label;
		  mission13Label=menuFinder.GetComponent<MenuHandler>().mission13Label;
		  mission14Label=menuFinder.GetComponent<MenuHandler>().mission14Label;
		  mission15Label=menuFinder.GetComponent<MenuHandler>().mission15Label;
		  mission16Label=menuFinder.GetComponent<MenuHandler>().mission16Label;
		  mission17Label=menuFinder.GetComponent<MenuHandler>().mission17Label;
		  mission18Label=menuFinder.GetComponent<MenuHandler>().mission18Label;
		  mission19Label=menuFinder.GetComponent<MenuHandler>().mission19Label;
		  mission20Label=menuFinder.GetComponent<MenuHandler>().mission20Label;
		//sound button
		SoundOnButton=menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
		SoundOffButton=menuFinder.GetComponent<MenuHandler>().SoundOffBtn;
		// SoundHandler must sit on the same object as MenuHandler, or soundObj stays null and the
		// first click throws.
		soundObj=menuFinder.GetComponent<SoundHandler>();




	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each branch is a separate if, not else-if, so all names are tested, but object names are
	/// distinct strings and so only one branch runs. The button sound plays before any branch,
	/// including for locked levels.
	/// </summary>
	void OnClick()
	{
	soundObj.PlayButtonSound();
		if(this.name=="btnPlay")
		{
			// Play hides the main menu and opens the chapter background with chapter 1 first.
			MainMenuPanel.SetActive(false);
			chapterBackGroundPanel.SetActive(true);
			chp1Panel.SetActive(true);
		}

		//back to main Chapter Panel
		if(this.name=="btnBack")
		{
			MainMenuPanel.SetActive(true);
			chapterBackGroundPanel.SetActive(false);
			chp1Panel.SetActive(false);
		}

		// The interstitial is requested before the exit dialog appears. FindGameObjectWithTag in
		// ShowIntersertialAdds must find an object tagged "ads".
		if(this.name=="btnExit")
		{
		  ShowIntersertialAdds();
			MainMenuPanel.SetActive(false);
			exitDialogPanel.SetActive(true);
		}
		// sound button logic

		if(this.name=="btnSoundOn")
		{
			// The "On" button is what the player sees while sound is on, so clicking it mutes: it
			// saves "False" under the key MenuHandler.Start reads on the next load, swaps the
			// buttons and sets the global volume to 0.
			PlayerPrefs.SetString("SoundValue","False");
			this.gameObject.SetActive(false);
			SoundOffButton.SetActive(true);
			AudioListener.volume=0;
		}
		if(this.name=="btnSoundOFF")
		{
			// Mirror of the branch above: it saves "True", shows the "On" button and restores full
			// volume.
			PlayerPrefs.SetString("SoundValue","True");
			this.gameObject.SetActive(false);
			SoundOnButton.SetActive(true);
			AudioListener.volume=1;

		}


		// Both store buttons hand a fixed URL to Application.OpenURL, which leaves the menu state
		// unchanged.
		if(this.name=="btnRate")
		{
			Application .OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		}
		if(this.name=="btnMore")
		{
			Application .OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
		}
		// Cancelling the exit dialog reverses the btnExit branch.
		if(this.name=="btnNo")
		{
			MainMenuPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
		}
		if(this.name=="btnYes")
		{
			print("yes");
			// Application.Quit has no effect inside the editor, so only the print shows there.
			Application.Quit();
		}
		// called while  mission clciked

		if(this.name =="1")
		{
			// Level 1 has no lock check and always opens its briefing.
			soundObj.PlayTypeWriterSound();
			briefingPanel.SetActive(true);
			mission1Label.SetActive(true);
			chp1Panel.SetActive(false);
			// The object's name is the level number, so int.Parse of "1" gives 1; a clicked "7"
			// stores 7.
			selectedLevel=int.Parse(this.name);
			
		}
		// Levels 2 to 20 are gated by their lock sprite. activeInHierarchy false means unlocked,
		// which MenuHandler.Awake sets when the saved value is "False". When locked, only the
		// message prints and no panel changes.
		if(this.name =="2")
		{
			if(level2LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
			mission2Label.SetActive(true);
			chp1Panel.SetActive(false);
			selectedLevel=int.Parse(this.name);
			
				
			}else{print("level 2 is locked");}

		}
		if(this.name =="3")
		{
			if(level3LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
			mission3Label.SetActive(true);
			chp1Panel.SetActive(false);
			selectedLevel=int.Parse(this.name);
			
				
			}else{print("level 3 is locked");}

		}
		if(this.name =="4")
		{
			if(level4LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
			mission4Label.SetActive(true);
			chp1Panel.SetActive(false);
			selectedLevel=int.Parse(this.name);
			
				
			}else{print("level 4 is locked");}
			
		}
		if(this.name =="5")
		{
			if(level5LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
			mission5Label.SetActive(true);
			chp1Panel.SetActive(false);
			selectedLevel=int.Parse(this.name);
			
				
			}else{print("level 5 is locked");}
			
		}
		// Levels 6 to 10 hide the chapter 2 panel in place of chapter 1. Levels 11 to 15 hide
		// chapter 3 and levels 16 to 20 hide chapter 4.
		if(this.name=="6")
		{
			if(level6LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission6Label.SetActive(true);
				chp2Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="7")
		{
			if(level7LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission7Label.SetActive(true);
				chp2Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="8")
		{
			if(level8LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission8Label.SetActive(true);
				chp2Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="9")
		{
			if(level9LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission9Label.SetActive(true);
				chp2Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="10")
		{
			if(level10LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission10Label.SetActive(true);
				chp2Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="11")
		{
			if(level11LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission11Label.SetActive(true);
				chp3Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="12")
		{
			if(level12LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission12Label.SetActive(true);
				chp3Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="13")
		{
			if(level13LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission13Label.SetActive(true);
				chp3Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="14")
		{
			if(level14LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission14Label.SetActive(true);
				chp3Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="15")
		{
			if(level15LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission15Label.SetActive(true);
				chp3Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="16")
		{
			if(level16LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission16Label.SetActive(true);
				chp4Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="17")
		{
			if(level17LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission17Label.SetActive(true);
				chp4Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="18")
		{
			if(level18LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission18Label.SetActive(true);
				chp4Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="19")
		{
			if(level19LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission19Label.SetActive(true);
				chp4Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}
		if(this.name=="20")
		{
			if(level20LockSp.activeInHierarchy==false)
			{
				soundObj.PlayTypeWriterSound();
				briefingPanel.SetActive(true);
				mission20Label.SetActive(true);
				chp4Panel.SetActive(false);
				selectedLevel=int.Parse(this.name);
			}else{print(this.name+"is locked");}
		}

		// next chapter arrow button
		if(this.name=="btnRightArrow")
		{
			// Each right arrow plays the outgoing animation on the current chapter panel, then
			// activates the next panel and plays its entry animation. btnRightArrow1 goes from 2
			// to 3 and btnRightArrow2 from 3 to 4. The previous panel is not deactivated here.
			chp1Panel.animation.Play("anim_chapter1");
			chp2Panel.SetActive(true);
			chp2Panel.animation.Play("anim_chapter2Start");

		}
		if(this.name=="btnRightArrow1")
		{
			chp2Panel.animation.Play("anim_chapter1");
			chp3Panel.SetActive(true);
			chp3Panel.animation.Play("anim_chapter2Start");

		}
		if(this.name=="btnRightArrow2")
		{
			chp3Panel.animation.Play("anim_chapter1");
			chp4Panel.SetActive(true);
			chp4Panel.animation.Play("anim_chapter2Start");

		}

		// back arrow button

		if(this.name=="btnLeftArrow")
		{
			print("dsda");
			// Goes from chapter 2 back to chapter 1. Unlike the other two left arrows, it
			// reactivates no panel, since the right arrows leave the earlier panel active.
			chp1Panel.animation.Play("anim_chapter1Another");
			chp2Panel.animation.Play("anim_chapter2End");
			
			
		}
		if(this.name=="btnLeftArrow1")
		{
			print("dsda");
			// btnLeftArrow1 goes from chapter 4 back to 3, and btnLeftArrow2 below goes from 3
			// back to 2. Each plays the ending animation on the current panel and the return
			// animation on the earlier one, and sets the earlier panel active.
			chp4Panel.animation.Play("anim_chapter2End");
			chp3Panel.animation.Play("anim_chapter1Another");
			chp3Panel.SetActive(true);
			
		}
		if(this.name=="btnLeftArrow2")
		{
			chp3Panel.animation.Play("anim_chapter2End");
			chp2Panel.animation.Play("anim_chapter1Another");
			chp2Panel.SetActive(true);
			
		}

		// mission start button
		if(this.name=="btnMissionStart")
		{
			// The level is saved under this exact key so a later scene can read it. The loading
			// sprite is enabled now, and the scene load waits one second through Invoke.
			PlayerPrefs.SetInt("CurrentResuceLevel",selectedLevel);
             loading.GetComponent<UISprite>().enabled=true;
			// Invoke finds GameStart by its name string, so renaming that method breaks this call
			// without a compile error.
			Invoke("GameStart",1);
			
			
		}
		if(this.name=="btnQuit")
		{
			// Reloads the current scene, which resets every panel to its scene state but keeps the
			// static selectedLevel.
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	void LoadingLevel1()
	{
		// These four load the scene 1, 2, 3 or 4 build indices after the current one. Those are
		// the same offsets GameStart picks per chapter.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void LoadingLevelTwo()
	{
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void LoadingLevelThree()
	{
		Application.LoadLevel(Application.loadedLevel+3);
	}
	void LoadingLevelFour()
	{
		Application.LoadLevel(Application.loadedLevel+4);
	}
	/// <summary>
	/// Maps the level to a scene offset from the menu's build index. The branches are tested in
	/// order, so the shared bounds go to the lower chapter. Level 5 gives +1, 7 gives +2, 10 gives
	/// +2, 15 gives +3 and 16 gives +4. A selectedLevel never set keeps its default 0 and gives +1.
	/// </summary>
	void GameStart()
	{
		if(selectedLevel<=5)
		{
			print("Selected level is"+selectedLevel);
			Application.LoadLevel(Application.loadedLevel+1);

		}
		else if(selectedLevel>=5 && selectedLevel<=10)
		{
			Application.LoadLevel(Application.loadedLevel+2);
		}
		else if(selectedLevel>=10 && selectedLevel<=15)
		{
			Application.LoadLevel(Application.loadedLevel+3);
		}
		else if(selectedLevel>=15)
		{
			Application.LoadLevel(Application.loadedLevel+4);
		}else{
			print("Do nothing");
		}
	}
	void ShowIntersertialAdds()
	{
		// SendMessage calls the method named in the string on the components of the first object
		// found with the "ads" tag.
		GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
	}

}
