using UnityEngine;
using Xunit;

public class AdCallerTests : ScreenTest
{
	[Fact]
	public void MainMenuButtonsReachTheActivityWithTheirArguments()
	{
		Make("JalvaTecAdCaller", typeof(JalvaTecAdCaller));
		NewMenuScript menu = BuildScreen<NewMenuScript>();
		Host.Run(3.5f);
		Assert.Equal(new[] { "Call7seasGoogleAd(B,Hide)", "Call7seasGoogleAd(B,Hide)" }, Host.androidCalls);
		Host.androidCalls.Clear();
		Host.Tap(menu.Mg_btn);
		Host.Tap(menu.Leaderboard_btn);
		Host.Tap(menu.Achievement_btn);
		Assert.Equal(new[] { "Call7seasMoreGames()", "Call7seasGPSService(ShowLead)", "Call7seasGPSService(ShowAch)" }, Host.androidCalls);
		Assert.Empty(Host.exceptions);
	}

	[Fact]
	public void LevelCompletePushesTheTotalAndAsksForARatingEveryFifthTime()
	{
		// The caller comes from the menu and outlives every scene load after it.
		Make("JalvaTecAdCaller", typeof(JalvaTecAdCaller));
		Host.Frame();
		PlayerPrefs.SetInt("TOTALPOINTS", 100);
		GameManager.maxlevelScore = 500;
		for (int i = 1; i <= 10; i++)
		{
			Application.LoadLevel("levelcomplete");
			Host.Frame();
			Host.androidCalls.Clear();
			BuildScreen<LevelCompleteme>();
			Host.Run(.5f);
			string rate = i % 5 == 0 ? "Call7seasRatePage()" : null;
			string[] calls = { rate, "Call7seasGPSPushScore(Score," + (100 + 500 * i) + ")", "Call7seasGPSPushScore(Unlock,0)", "Call7seasGoogleAd(F,Show)" };
			Assert.Equal(System.Array.FindAll(calls, c => c != null), Host.androidCalls);
		}
		Assert.Single(Object.FindObjectsOfType(typeof(JalvaTecAdCaller)));
		Assert.Empty(Host.exceptions);
	}
}
