/*
 * Drives the country selection screen of scene 1. A flag tap stores the chosen team and locks that
 * flag, and a stored team is restored when the screen opens. Dragging the scroll swaps the tab
 * images, and Back, Escape or the level area button leave the screen. Open rebuilds the whole
 * scene, so a test can store prefs and call it again to replay a later visit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CountrySelectionTests : EngineTest
{
	static CountrySelection Open()
	{
		// Flag buttons are named 1 to 32, so button n stands for team index n - 1: tapping 17
		// stores 16.
		string[] flags = Enumerable.Range(1, 32).Select(i => i.ToString()).ToArray();
		GameObject scroll = Screen<Scrolling>("Scroll", s => s._country = s.GetComponentsInChildren<GUIItemButton>().Take(32).ToArray(),
			flags.Concat(new[] { "LevelArea1" }).ToArray());
		// The scroll sits in its own manager prefab, which the country screen creates from
		// _scroll; the tests find that copy as ScrollManager(Clone).
		GameObject scrollManager = Host.Prefab(() =>
		{
			GameObject obj = new GameObject("ScrollManager");
			obj.AddComponent<ScreenManager>()._screens = new[] { scroll };
			return obj;
		});
		GameObject countries = Screen<CountrySelection>("countrySelection", c =>
		{
			c._scroll = scrollManager;
			c._countryname = Add<GUITexture>("CountryName");
			c._CountryImage = Blanks(32);
			c._image = Blanks(2);
			c._fil = Many<GUITexture>(2);
		}, "BackButton");
		Load(1, () => Manager("ScreenManager", countries, Screen<TableHandler>("NewMainMenuScreen11"), Screen<TableHandler>("LevelArea1")));
		Settle();
		return Shown<CountrySelection>("countrySelection");
	}

	[Fact]
	public void FlagStoresTheTeamAndIsTheOnlyOneDisabled()
	{
		CountrySelection countries = Open();
		Tap("17");
		Assert.Equal(16, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeCall"));
		Assert.Same(countries._CountryImage[16], countries._countryname.texture);

		// Writing 0 straight into the prefs lets the next tap on 17 show, by leaving it at 0, that
		// the flag just chosen ignores taps; choosing 3 frees it again.
		PlayerPrefs.SetInt("SelectedCountry", 0);
		Tap("17");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCountry"));
		Tap("3");
		Tap("17");
		Assert.Equal(16, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal(0, PlayerPrefs.GetInt("first"));
	}

	[Fact]
	public void StoredTeamStartsDisabledAndShownUnlessNeverChosen()
	{
		Open();
		Tap("1");
		Assert.Equal(1, PlayerPrefs.GetInt("first"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeCall"));

		PlayerPrefs.SetInt("SelectedCountry", 5);
		CountrySelection countries = Open();
		Assert.Same(countries._CountryImage[5], countries._countryname.texture);
		// No reset ran between the two opens, so FirstTimeCall is still 1 and team 5's flag,
		// button 6, starts locked; clearing the key first shows the tap was ignored, since an
		// accepted tap sets it to 1.
		PlayerPrefs.SetInt("FirstTimeCall", 0);
		Tap("6");
		Assert.Equal(0, PlayerPrefs.GetInt("FirstTimeCall"));
	}

	[Fact]
	public void ScrollingPastAPageSwapsTheTabImagesAndBack()
	{
		CountrySelection countries = Open();
		GameObject scroll = GameObject.Find("Scroll");
		Host.Drag(scroll, 900, 100, 10);
		Assert.Equal(-1f, scroll.transform.position.x);
		Assert.Same(countries._image[1], countries._fil[0].texture);
		Assert.Same(countries._image[0], countries._fil[1].texture);

		Host.Drag(scroll, 100, 900, 10);
		Assert.Equal(0f, scroll.transform.position.x);
		Assert.Same(countries._image[0], countries._fil[0].texture);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BackOrEscapeReturnsToTheMenuAndClosesTheScroll(bool escape)
	{
		Open();
		if(escape)
			Host.ReleaseKey(KeyCode.Escape);
		else
			Tap("BackButton");
		Settle();
		Assert.NotNull(GameObject.Find("NewMainMenuScreen11"));
		Assert.Null(GameObject.Find("countrySelection"));
		Assert.Null(GameObject.Find("ScrollManager(Clone)"));
	}

	[Fact]
	public void LevelAreaClosesTheScrollAndLoadsLevelArea1()
	{
		Open();
		Tap("LevelArea1");
		Settle();
		Assert.Null(GameObject.Find("ScrollManager(Clone)"));
		Assert.NotNull(Shown<TableHandler>("LevelArea1"));
	}
}
