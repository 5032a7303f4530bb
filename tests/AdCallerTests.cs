/*
 * These tests drive the main menu and the level-complete screen through Host and compare the
 * Android calls that the ad caller component records in Host.androidCalls, in the order they were
 * made. The first test pins the calls made in the menu's opening seconds and the calls made by
 * three button taps. The second test loads the level-complete scene ten times and checks the calls
 * of each visit.
 */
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
		// The calls made during the first 3.5 seconds are pinned here and then cleared, so the
		// button taps below are compared on their own.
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
		// The caller comes from the menu and outlives every scene load after it; the menu's copy stays alone.
		Host.scenes["Main Menu"] = () => Make("JalvaTecAdCaller", typeof(JalvaTecAdCaller));
		Application.LoadLevel("Main Menu");
		Host.Frame();
		LevelCompleteme s = null;
		PlayerPrefs.SetInt("TOTALPOINTS", 100);
		GameManager.maxlevelScore = 500;
		// With TOTALPOINTS at 100 and maxlevelScore at 500, visit i expects 100 + 500·i to be
		// pushed, for example 1600 on the third visit. Only visits 5 and 10 also expect the rating
		// call first.
		for (int i = 1; i <= 10; i++)
		{
			Application.LoadLevel("levelcomplete");
			Host.Frame();
			// This clears the calls made while the scene loaded, so only the screen's own calls in
			// its first half second are compared.
			Host.androidCalls.Clear();
			s = BuildScreen<LevelCompleteme>();
			Host.Run(.5f);
			string rate = i % 5 == 0 ? "Call7seasRatePage()" : null;
			string[] calls = { rate, "Call7seasGPSPushScore(Score," + (100 + 500 * i) + ")", "Call7seasGPSPushScore(Unlock,0)", "Call7seasGoogleAd(F,Show)" };
			Assert.Equal(System.Array.FindAll(calls, c => c != null), Host.androidCalls);
		}
		Host.Tap(s.homeGui);
		Host.Frame();
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Assert.Single(Object.FindObjectsOfType(typeof(JalvaTecAdCaller)));
		Assert.Empty(Host.exceptions);
	}
}
