/*
 * Tests game startup by driving the game with Game.Start, Wait and Click, then checking day,
 * money, owned items and shown text; each test starts fresh, except the save test's second start,
 * which keeps the save.
 */
using System.IO;
using Life;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void DayOneGivesTheCityAndTwoHundredDollarsOnce()
	{
		Game.Start();
		Game.Wait(1.9f);
		Assert.Equal(1, Player.Day());
		Assert.True(ItemWorkpieces.Have("Item_place_city"));
		Assert.Equal(200f, Player.Money());
		Game.Wait(0.6f);
		Assert.Equal("Earn a dollar", Game.Shown("Action_earn_dollar/Text"));
		Assert.Equal("-$10", Game.Shown("Action_sleep_hotel/Money"));
	}

	[Fact]
	public void StartLoadsTheSavedGame()
	{
		Game.Start();
		Game.Click("PlayFast");
		Game.Wait(2.2f);
		Player.ChangeMoney(55);
		Game.Click("Tab_menu");
		Game.Click("Save");
		Game.Start(keepSave: true);
		Assert.Equal(5, Player.Day());
		// 255 is the 200 starting dollars plus the 55 added before saving.
		Assert.Equal(255f, Player.Money());
		Assert.True(ItemWorkpieces.Have("Item_place_city"));
	}

	[Fact]
	public void FrenchSystemShowsFrenchWordsAndEnglishNames()
	{
		Game.Start("fr_FR.UTF-8");
		Game.Wait(2.5f);
		Assert.Equal("Français", Life.LanguageManager.Instance.GetCurrentLanguage());
		// Action names stay English under the French system language.
		Assert.Equal("Earn a dollar", Game.Shown("Action_earn_dollar/Text"));
		Game.Wait(3f);
		Assert.Equal("Événements", Game.Shown("Events/Ticker"));
	}
}
