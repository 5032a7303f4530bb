using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the first scene, the main menu: it creates the menu's objects, runs frames
/// until the menu has come in, taps Play where it shows and prints the scene that loads.
/// </summary>
public static class Program
{
	static GUITexture Texture(string name, float x, float y)
	{
		GameObject go = new GameObject(name, typeof(GUITexture));
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(0, 0, 1);
		return go.guiTexture;
	}

	public static int Main()
	{
		Host.Reset();
		Host.Scene("Main Menu");
		new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
		new GameObject("JalvaTecAdCaller", typeof(JalvaTecAdCaller));
		NewMenuScript menu = new GameObject("Menu").AddComponent<NewMenuScript>();
		menu.BG = Texture("BG", 0, 0);
		menu.Title = Texture("Title", 0.02f, 1.2f);
		menu.Play_btn = Texture("Play_btn", 1.2f, 0.3f);
		menu.Mg_btn = Texture("Mg_btn", 0.4f, -0.3f);
		menu.Settings_btn = Texture("Settings_btn", 0.9f, 1.2f);
		menu.Store_btn = Texture("Store_btn", 0.7f, -0.3f);
		menu.Leaderboard_btn = Texture("Leaderboard_btn", 0.8f, 1.2f);
		menu.Achievement_btn = Texture("Achievement_btn", 0.1f, -0.3f);
		menu.Stief = Texture("Stief", 0, -0.5f);

		Host.Run(3.5f);
		Rect play = menu.Play_btn.GetScreenRect();
		Console.WriteLine("Play shows at " + play);
		Host.Tap(play.center);
		foreach (Exception e in Host.exceptions) Console.Error.WriteLine(e);
		Console.WriteLine(Application.loadedLevelName);
		return Application.loadedLevelName == "Selection menu" ? 0 : 1;
	}
}
