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
		System.Type type = new[] { null, typeof(HealthBarRescue), typeof(HealthBarRescue), typeof(HealthBarRescue3), typeof(HealthBarRescue4) }[Application.loadedLevel];
		Component bar = Bar.gameObject.GetComponent(type);
		bar.GetType().GetMethod("DecreaseRescuePersonHealth").Invoke(bar, new object[] { amount });
	}

	[Fact]
	public void WavesBySpawnerAndMission()
	{
		int[] sizes = { 1, 2, 4, 4, 5, 5, 5, 6, 8, 8, 2, 3, 3, 5, 6, 2, 2, 2, 2, 2 };
		for (int n = 1; n <= 20; n++)
		{
			Mission(n);
			Assert.Equal(sizes[n - 1], Enemies);
			Assert.Equal(new[] { 3, 4, 5, 13, 14, 15 }.Contains(n), Active("RescuePerson3"));
			Assert.Equal(n == 5 || n == 15, Active("RescuePerson5"));
		}
	}
}
