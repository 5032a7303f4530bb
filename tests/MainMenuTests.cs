/*
 * Taps Play after 3.5 s and expects the Selection menu scene, the sfx2 sound and no exceptions.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : EngineTest
{
	[Fact]
	public void PlayLoadsTheSelectionMenu()
	{
		Make("JalvaTecAdCaller", typeof(JalvaTecAdCaller));
		NewMenuScript menu = BuildScreen<NewMenuScript>();
		Host.Run(3.5f);
		Host.Tap(menu.Play_btn);
		Assert.Equal("Selection menu", Application.loadedLevelName);
		Assert.Contains("sfx2", Host.sounds);
		Assert.Empty(Host.exceptions);
	}
}
