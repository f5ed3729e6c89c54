// Plays the engine's part for the game: loads scene 0, runs frames until sign-in has loaded the
// main menu, then taps the right arrow twice and Sound, and prints what came out.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Reset();
		Scenes.Register();

		Application.LoadLevel(0);
		while(Application.loadedLevel != 1)
			Host.RunFrames(1);
		Console.WriteLine("Scene " + Application.loadedLevel + " loaded at " + Time.time.ToString("0.00") + " s");
		Host.RunSeconds(1);

		Host.Tap(GameObject.Find("RIGHTBUTTON1111111"));
		Host.Tap(GameObject.Find("RIGHTBUTTON1111111"));
		Host.Tap(GameObject.Find("Sound"));

		Console.WriteLine("Country: " + GameObject.Find("CountryName").GetComponent<GUIText>().text);
		Console.WriteLine("Group: " + GameObject.Find("GroupName").GetComponent<GUIText>().text);
		Console.WriteLine("SelectedCountry: " + PlayerPrefs.GetInt("SelectedCountry"));
		Console.WriteLine("Audio: " + PlayerPrefs.GetInt("Audio"));
	}
}
