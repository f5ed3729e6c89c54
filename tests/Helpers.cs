using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Reset();
	}

	protected static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static T[] Many<T>(int count) where T : Component
	{
		return Enumerable.Range(0, count).Select(i => Add<T>(typeof(T).Name + i)).ToArray();
	}

	protected static Texture2D[] Blanks(int count)
	{
		return Enumerable.Range(0, count).Select(i => Scenes.Blank("Tex" + i)).ToArray();
	}

	// A screen prefab holding T, set up by setup, with a button child for each name.
	protected static GameObject Screen<T>(string name, Action<T> setup, params string[] buttons) where T : GUIItemsManager
	{
		return Host.Prefab(() =>
		{
			GameObject screen = new GameObject(name);
			T manager = screen.AddComponent<T>();
			foreach(string button in buttons)
				Scenes.Button(button, screen.transform);
			if(setup != null)
				setup(manager);
			return screen;
		});
	}

	protected static GameObject Screen<T>(string name, params string[] buttons) where T : GUIItemsManager
	{
		return Screen<T>(name, null, buttons);
	}

	// Every button of the screen gets an entry and an exit animation, as a designer sets them up.
	protected static GameObject Animated(GameObject screen)
	{
		foreach(GUIItemButton button in screen.transform.GetComponentsInChildren<GUIItemButton>())
		{
			button.gameObject.AddComponent<MenuItemEntryAnim>();
			button.gameObject.AddComponent<MenuItemExitAnim>();
		}
		return screen;
	}

	protected static ScreenManager Manager(string name, params GameObject[] screens)
	{
		ScreenManager manager = Add<ScreenManager>(name);
		manager._screens = screens;
		return manager;
	}

	protected static void Load(int level, Action build, string name = "Scene")
	{
		Host.AddScene(level, name, build);
		Application.LoadLevel(level);
		Host.RunFrames(1);
	}

	protected static T Shown<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static void Settle()
	{
		Host.RunSeconds(0.5f);
	}

	protected static void Tap(string name)
	{
		Host.Tap(GameObject.Find(name));
	}

	protected static string[] Requests
	{
		get { return ExternalInterfaceHandler.Instance.Requests.ToArray(); }
	}
}
