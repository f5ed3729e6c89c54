// The host's scenes: the objects the engine would load for the boot scene and the main menu, with
// blank placeholder textures and neutral team names.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each call makes a separate 1 by 1 texture, and its name is the only thing that tells it
	/// apart from the others.
	/// </summary>
	public static Texture2D Blank(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	/// <summary>
	/// The GUITexture is added before the button because GUIItemButton sets guiTexture.texture on
	/// press and release. Parenting the button under the screen lets GUIItem's tap search climb the
	/// hierarchy to the screen object.
	/// </summary>
	public static GUIItemButton Button(string name, Transform parent)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.AddComponent<GUITexture>().texture = Blank(name);
		return obj.AddComponent<GUIItemButton>();
	}

	public static GameObject MainMenuScreen()
	{
		GameObject screen = new GameObject("NewMainMenuScreen11");
		MainMenuEvent menu = screen.AddComponent<MainMenuEvent>();
		menu._currentCountry = new GameObject("CountryName").AddComponent<GUIText>();
		menu._group = new GameObject("GroupName").AddComponent<GUIText>();
		menu._currentCountry.transform.parent = screen.transform;
		menu._group.transform.parent = screen.transform;
		// There are thirty-two names, one for each team index from 0 to 31. With i = 0, the first
		// name is "Team 1".
		menu._TotalCountry = new string[32];
		for(int i = 0; i < 32; i++)
			menu._TotalCountry[i] = "Team " + (i + 1);
		menu._loadScreen = new[] { "", "GroupA", "GroupB", "GroupC", "GroupD", "GroupE", "GroupF", "GroupG", "GroupH" };
		menu._audioImage = new[] { Blank("SoundOn"), Blank("SoundOnPressed"), Blank("SoundOff"), Blank("SoundOffPressed") };
		// These names stay exactly as written, spelling included, because items are told apart by
		// name and Program finds the arrow and Sound buttons with GameObject.Find.
		foreach(string name in new[] { "RIGHTBUTTON1111111", "LEFTBUUTON22222222", "TournamentMode", "TimeAttacked", "TimeAttackedCashPlayed", "Achivement", "GameCenter" })
			Button(name, screen.transform);
		menu._audioButton = Button("Sound", screen.transform);
		menu._removeAdd = Button("Removeadd", screen.transform);
		menu.SettingsBtn = Button("Settings", screen.transform);
		menu._nation = menu._currentCountry.transform;
		menu._intialPoint = new Vector2(1, 1);
		menu._endingPoint = new Vector2(1.08f, 1.08f);
		return screen;
	}

	// Scene 0 boots; scene 1, the main menu, shows the menu screen under the "ScreenManager" object.
	public static void Register()
	{
		Host.AddScene(0, "Loading", () => new GameObject("Loading").AddComponent<LoadingScript>());
		Host.AddScene(1, "MainMenu", () =>
		{
			new GameObject("Main Camera").AddComponent<AudioSource>();
			// Host.Prefab keeps the screen out of the scene. Only the copy that
			// ScreenManager.Start makes through LoadScreen takes messages and can be found by
			// Find, and LoadScreen renames that copy back to "NewMainMenuScreen11".
			new GameObject("ScreenManager").AddComponent<ScreenManager>()._screens = new[] { Host.Prefab(MainMenuScreen) };
		});
	}
}
