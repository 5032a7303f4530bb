/*
 * Tests the three end-of-level screens. Each test starts a screen, lets 0.1 seconds pass, checks
 * the PlayerPrefs it saved and the text it shows, then taps its buttons and checks which scenes
 * load.
 */
using UnityEngine;
using Xunit;

public class ResultScreenTests : ScreenTest
{
	[Fact]
	public void LevelCompleteSavesPointsUnlocksTheNextLevelAndReplaysIt()
	{
		PlayerPrefs.SetInt("Level", 3);
		PlayerPrefs.SetInt("MISTAKES", 2);
		PlayerPrefs.SetInt("TOTALPOINTS", 2000);
		GameManager.maxlevelScore = 700;
		LevelCompleteme s = Started<LevelCompleteme>(.1f);
		Assert.Equal(700, PlayerPrefs.GetInt("XPPOINTS"));
		// The expected total is the stored 2000 plus the level score of 700, giving 2700.
		Assert.Equal(2700, PlayerPrefs.GetInt("TOTALPOINTS"));
		// Completing level 3 should store 4 and unlock level 4 by writing "false" to its lock key.
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal("false", PlayerPrefs.GetString("isLevelLock4"));
		Assert.Equal("MISTAKES \nXP POINTS \nTOTAL POINTS ", s.text1.text);
		Assert.Equal(": 2\n: 700\n: 2700", s.text2.text);
		Host.Tap(s.replaygui);
		// Replay is expected to go through the Loading scene to LEVEL4, the level just stored.
		Loaded("Loading", "LEVEL4");
		Host.Tap(Started<LevelCompleteme>(.1f).homeGui);
		Loaded("Main Menu");
	}

	[Fact]
	public void LevelFailedShowsItsMessageAndReplaysOrGoesHome()
	{
		Loading.levelName = "LEVEL5";
		LevelFailedMe s = Started<LevelFailedMe>(.1f);
		Assert.Equal("You Did Too Many Mistakes", s.messageText.text);
		Host.Tap(s.replaygui);
		Loaded("Loading", "LEVEL5");
		Host.Tap(Started<LevelFailedMe>(.1f).homeGui);
		Loaded("Main Menu");
		// The failed screen must not write a Level key.
		Assert.False(PlayerPrefs.HasKey("Level"));
	}

	[Fact]
	public void GameWinSavesPointsUnlocksTheLevelAndReplaysIt()
	{
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("TOTALPOINTS", 100);
		GameManager.maxlevelScore = 900;
		GameWinMe s = Started<GameWinMe>(.1f);
		Assert.Equal(900, PlayerPrefs.GetInt("XPPOINTS"));
		Assert.Equal(1000, PlayerPrefs.GetInt("TOTALPOINTS"));
		Assert.Equal("false", PlayerPrefs.GetString("isLevelLock5"));
		Assert.EndsWith(": 900\n: 1000", s.text2.text);
		Host.Tap(s.replaygui);
		Loaded("Loading", "LEVEL5");
		// The home button here belongs to a separate GameWin component, and it is expected to load
		// "Menu 1" rather than "Main Menu".
		Host.Tap(Started<GameWin>(.1f).Btn_Home);
		Loaded("Menu 1");
	}
}
