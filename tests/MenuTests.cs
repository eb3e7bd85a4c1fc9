using UnityEngine;
using Xunit;

// Jobs 1 to 8: the menu scene.
public class MenuTests : Host
{
	[Fact]
	public void PlayShowsChapterOneAndBackReturns()
	{
		Boot();
		Do("click btnPlay");
		Assert.False(Active("MainMenuPanel"));
		Assert.True(Active("chapterBGPanel") && Active("chapter1Panel"));
		Do("click btnBack");
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("chapterBGPanel") || Active("chapter1Panel"));
	}

	[Fact]
	public void ExitShowsAdAndDialogNoReturnsYesQuits()
	{
		Boot();
		Do("click btnExit");
		// The interstitial shows on btnExit itself, before either dialog answer.
		Assert.Contains("[ad] interstitial shown", Output);
		Assert.True(Active("ExitDialogPanel") && !Active("MainMenuPanel"));
		Do("click btnNo");
		Assert.True(Active("MainMenuPanel") && !Active("ExitDialogPanel"));
		Do("click btnExit", "click btnYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SoundButtonsMuteUnmuteAndSave()
	{
		Boot();
		Do("click btnSoundOn");
		// A null default tells a key that was never saved apart from a saved one.
		Assert.Equal("False", PlayerPrefs.GetString("SoundValue", null));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Active("btnSoundOFF") && !Active("btnSoundOn"));
		Do("click btnSoundOFF");
		Assert.Equal("True", PlayerPrefs.GetString("SoundValue", null));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Active("btnSoundOn") && !Active("btnSoundOFF"));
	}

	[Theory]
	[InlineData("False", 0f, "btnSoundOFF")]
	[InlineData("True", 1f, "btnSoundOn")]
	public void MenuRestoresSavedSoundChoice(string saved, float volume, string shown)
	{
		Boot("SoundValue=" + saved);
		Assert.Equal(volume, AudioListener.volume);
		Assert.True(Active(shown));
		Assert.False(Active(shown == "btnSoundOn" ? "btnSoundOFF" : "btnSoundOn"));
	}

	[Fact]
	public void RateAndMoreOpenStoreAddresses()
	{
		Boot();
		Do("click btnRate", "click btnMore");
		Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.example.game", Output);
		Assert.Contains("[browser] https://play.google.com/store/apps/developer?id=Example+Developer", Output);
	}

	[Fact]
	public void OpenMissionShowsBriefingAndHidesChapter()
	{
		Boot("Level2Lock=False");
		Do("click btnPlay");
		Assert.False(Active("lock2"));
		Do("click 2");
		Assert.Contains("[sound] typeWriter", Output);
		Assert.True(Active("missionBriefingPanel") && Active("mission2Label"));
		Assert.False(Active("chapter1Panel"));
	}

	/// <summary>
	/// Only the exact string "False" opens a lock. No saved value, "True" and lowercase "false" all
	/// keep it shut and print the locked message.
	/// </summary>
	[Theory]
	[InlineData(null)]
	[InlineData("True")]
	[InlineData("false")]
	public void OnlyFalseOpensALock(string saved)
	{
		if (saved == null) Boot(); else Boot("Level3Lock=" + saved);
		Do("click btnPlay", "click 3");
		Assert.True(Active("lock3"));
		Assert.Contains("level 3 is locked", Output);
		Assert.False(Active("missionBriefingPanel") || Active("mission3Label"));
		Assert.True(Active("chapter1Panel"));
	}

	[Fact]
	public void ArrowsShowNextChapterAndPlayClips()
	{
		Boot();
		Do("click btnPlay", "click btnRightArrow");
		Assert.True(Active("chapter2Panel"));
		// Going right, the old panel plays anim_chapter1 and the new one anim_chapter2Start. Going
		// left, the old plays anim_chapter2End and the new one anim_chapter1Another.
		Assert.True(Find("chapter1Panel").animation.IsPlaying("anim_chapter1"));
		Assert.True(Find("chapter2Panel").animation.IsPlaying("anim_chapter2Start"));
		Do("click btnRightArrow1", "click btnRightArrow2");
		Assert.True(Active("chapter4Panel"));
		Do("click btnLeftArrow1");
		Assert.True(Find("chapter4Panel").animation.IsPlaying("anim_chapter2End"));
		Assert.True(Find("chapter3Panel").animation.IsPlaying("anim_chapter1Another"));
		Do("click btnLeftArrow2");
		Assert.True(Find("chapter2Panel").animation.IsPlaying("anim_chapter1Another"));
		Do("click btnLeftArrow");
		Assert.True(Find("chapter1Panel").animation.IsPlaying("anim_chapter1Another"));
	}

	[Fact]
	public void MissionStartSavesShowsLoadingAndLoadsScene()
	{
		Boot();
		Do("click btnPlay", "click 1", "click btnMissionStart");
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentResuceLevel"));
		Assert.True(Find("loading").GetComponent<UISprite>().enabled);
		// The scene load is delayed: the menu (0) is still loaded at 0.9 seconds and GP01 by 1.1,
		// the same wait Mission uses.
		Do("wait 0.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal("GP01", Application.loadedLevelName);
	}

	[Fact]
	public void QuitReloadsMenu()
	{
		Boot();
		Do("click btnPlay", "click 1", "click btnQuit");
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("missionBriefingPanel"));
	}

	// GameStart's bounds: 5, 10 and 15 load the lower chapter's scene.
	[Theory]
	[InlineData(5, 1)]
	[InlineData(10, 2)]
	[InlineData(15, 3)]
	public void ChapterBoundsLoadLowerScene(int mission, int scene)
	{
		Mission(mission);
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void BackgroundFigureWalksAndHelicopterFlies()
	{
		Boot();
		Vector3 start = Find("menuPerson").transform.position;
		Do("wait 2");
		Vector3 heli = Find("menuHelicopter").transform.position;
		// At 2 seconds the helicopter has climbed but has not yet moved along z; by 3 seconds it
		// is moving forward.
		Assert.True(heli.y > 0f && heli.z == 0f);
		Assert.True(Find("menuPerson").transform.position.z > start.z);
		Do("wait 1");
		Assert.True(Find("menuHelicopter").transform.position.z > 0f);
		// Counted from boot, the helicopter is gone by 10 seconds while the figure still walks,
		// and the figure is gone by 25.
		Do("wait 7");
		Assert.False(Active("menuHelicopter"));
		Assert.True(Active("menuPerson"));
		Do("wait 15");
		Assert.False(Active("menuPerson"));
	}
}
