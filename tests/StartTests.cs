using UnityEngine;
using Xunit;

public class StartTests : Host
{
	[Fact]
	public void ReadmeSessionPlaysMissionOneToComplete()
	{
		Boot();
		Do("click btnPlay", "click 1", "click btnMissionStart", "wait 3", "kill", "wait 25", "state");
		Assert.Contains("panels MissionCompletePanel", Output);
		Assert.Contains("Level2Lock=False", Output);
	}

	[Theory]
	[InlineData(6, "GamePlayRegion01")]
	[InlineData(11, "DesertScene")]
	[InlineData(16, "GamePlayRegion04")]
	public void ChapterMissionsLoadTheirSceneAndRunWithoutException(int mission, string scene)
	{
		Mission(mission);
		Do("wait 30");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.DoesNotContain("Exception", Output);
	}

	[Fact]
	public void AThrowingHitAndCommandSlipsDoNotEndTheStart()
	{
		Mission(6);
		Do("shoot", "shoot", "click", "wait", "wait soon", "state");
		// In GamePlayRegion01 the bar's method throws on a shot. The throw is logged and the start
		// goes on, with hp still reaching 0.
		Assert.Contains("Exception in HealthBarRescue.DecreaseRescuePersonHealth: NullReferenceException", Output);
		// "click" without a name, "wait" without a number and "wait soon" each print the usage
		// once.
		Assert.Equal(3, Count(Output, "commands: click NAME"));
		Assert.Contains("hostage hp 0 bar 0", Output);
	}

	[Fact]
	public void KillFiresOnlyWhileTheGunShows()
	{
		Mission(1);
		Do("click btnPause", "kill", "state");
		Assert.Contains("no gun to fire", Output);
		Assert.Contains("enemies 1", Output);
		Do("click btnResume", "kill");
		Assert.Contains("killed enemy(Clone)", Output);
	}
}
