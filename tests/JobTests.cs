/*
 * Drives the whole game through the Game helper. Each test starts a fresh scene, model and save
 * folder, taps objects by name and advances simulated time. It then checks the static model
 * (Player, ItemWorkpieces, EventLog and the rest) against the "parent/label: text" lines that
 * Game.Show reports. The waits sit just past turn boundaries: they assume a turn about every two
 * seconds at normal speed and about every half second at fast speed. Because the game is static
 * state, every test begins with Game.Start or Game.ResetModel, and tests never run side by side.
 */
using System.IO;
using System.Linq;
using Life;
using UnityEngine;
using Xunit;

public class TurnClockTests
{
	[Fact]
	public void PlayPlayFastStopAndTheMenuSetTheTurns()
	{
		Game.Start();
		// 2.1 seconds is one two-second turn plus a margin, so day 1 becomes day 2.
		Game.Wait(2.1f);
		Assert.Equal(2, Player.Day());
		Game.Click("PlayFast");
		// Fast play turns about every half second, so 1.05 seconds adds two days and moves from
		// day 2 to day 4.
		Game.Wait(1.05f);
		Assert.Equal(4, Player.Day());
		Game.Click("Stop");
		// While stopped, no turn passes however long the wait.
		Game.Wait(3f);
		Assert.Equal(4, Player.Day());
		Game.Click("Play");
		Game.Wait(2.1f);
		// After Play resumes, 2.1 seconds adds only one day, so the test expects time spent while
		// stopped not to count toward a turn.
		Assert.Equal(5, Player.Day());
		Game.Click("Tab_menu");
		// Opening the menu tab holds the clock just as Stop does.
		Game.Wait(3f);
		Assert.Equal(5, Player.Day());
	}

	[Fact]
	public void SavesEveryFifthDay()
	{
		Game.Start();
		string save = Path.Combine(Application.persistentDataPath, "save.xml");
		Game.Click("PlayFast");
		// At fast speed, 1.55 seconds is three turns (day 4) with no save file yet; the next half
		// second reaches day 5, which writes save.xml.
		Game.Wait(1.55f);
		Assert.Equal(4, Player.Day());
		Assert.False(File.Exists(save));
		Game.Wait(0.5f);
		Assert.Equal(5, Player.Day());
		// The save is XML and records the day as a Day element.
		Assert.Contains("<Day>5</Day>", File.ReadAllText(save));
	}
}

public class ActionListTests
{
	[Fact]
	public void TapDoesTheActionAndRefreshesTheLists()
	{
		Game.Start();
		Game.Click("Stop");
		ItemWorkpieces.GiveItemByID("Item_nogroup_credit_card");
		Player.ChangeMoney(1000);
		Game.Click("Play");
		Game.Wait(2.1f);
		Game.Click("Category_buysell");
		Game.Wait(0.1f);
		// The cost column shows money going out with a minus sign, a dollar mark and a thousands
		// separator.
		Assert.Equal("-$1,000", Game.Shown("Action_buy_cheap_apartment/Money"));
		float money = Player.Money();
		Game.Click("Action_buy_cheap_apartment");
		// The tap pays at once, with no frame needed in between.
		Assert.Equal(money - 1000f, Player.Money());
		Assert.True(ItemWorkpieces.Have("Item_house_cheap_apartment"));
		// Right after the purchase, the hotel sleep action is gone from the list.
		Assert.Null(GameObject.Find("Action_sleep_hotel"));
		Game.Click("Tab_items");
		Game.Wait(0.1f);
		// An item row's Text is the localized name looked up by the item's ID.
		Assert.Equal(LanguageManager.GetString("Item_house_cheap_apartment"), Game.Shown("Item_house_cheap_apartment/Text"));
	}

	[Fact]
	public void UnaffordableActionIsDisabledAndItsTapDoesNothing()
	{
		Game.Start();
		// Starting money is 200, so taking 195 leaves 5, below the hotel's cost of 10; the turn
		// that follows leaves it at 5.
		Player.ChangeMoney(-195);
		Game.Wait(2.1f);
		// In Game.Show's output, a disabled button's Text line ends with "(disabled)".
		Assert.EndsWith("(disabled)", Game.Show().First(l => l.StartsWith("Action_sleep_hotel/Text")));
		Game.Click("Action_sleep_hotel");
		// Tapping the disabled button pays nothing, so money stays 5.
		Assert.Equal(5f, Player.Money());
	}

	[Fact]
	public void NewActionMarksItsButtonAndTabUntilTheTabIsTapped()
	{
		Game.Start();
		Game.Wait(2.1f);
		ItemWorkpieces.GiveItemByID("Item_nogroup_credit_card");
		EventWorkpieces.DoEventByID("Event_open_mirror");
		// Two seconds give a turn, so the lists refresh with the newly opened buy-mirror action.
		Game.Wait(2f);
		Transform tab = GameObject.Find("Category_buysell").transform;
		// A child named New marks the tab. Tapping the tab removes that marker, while the action's
		// own button keeps its marker.
		Assert.NotNull(tab.Find("New"));
		Game.Click("Category_buysell");
		Game.Wait(0.1f);
		Assert.Null(tab.Find("New"));
		Assert.NotNull(GameObject.Find("Action_buy_mirror").transform.Find("New"));
	}

	[Fact]
	public void LoseScreenWhenNoVitalActionCanBeDone()
	{
		Game.Start();
		Game.Wait(2.1f);
		Player.ChangeMoney(-200);
		// From 200, taking 200 leaves no money, and energy clamps to 0, so no vital action can be
		// done on the next turn.
		Player.ChangeEnergy(-100);
		Game.Wait(2f);
		Assert.Equal(LanguageManager.GetString("Label_lose"), Game.Shown("Panel_actions/Lose"));
		// The lose screen hides the tab bar.
		Assert.Null(GameObject.Find("Tab_items"));
		Game.Wait(4f);
		// The lose turn made day 3, and four more seconds leave it at 3, so the clock stops once
		// the game is lost.
		Assert.Equal(3, Player.Day());
	}
}

public class ConfirmationTests
{
	[Fact]
	public void GivingUpACareerAsksFirst()
	{
		Game.Start();
		ItemWorkpieces.GiveItemByID("Job_artist_talent");
		Game.Wait(2.1f);
		Game.Click("Category_job");
		Game.Wait(0.1f);
		Game.Click("Action_gaveup_artist_career");
		Game.Wait(0.5f);
		// Half a second lets the confirmation panel appear; its Text is the action's own localized
		// string.
		Assert.Equal(LanguageManager.GetString("Action_gaveup_artist_career"), Game.Shown("Confirmation/Text"));
		Game.Click("No");
		Game.Wait(1f);
		// A second after No, the panel is gone and the career is still owned.
		Assert.Null(Game.Shown("Confirmation/Text"));
		Assert.True(ItemWorkpieces.Have("Job_artist_talent"));
		Game.Click("Action_gaveup_artist_career");
		Game.Wait(0.5f);
		Game.Click("Yes");
		// Yes acts at once, with no wait.
		Assert.False(ItemWorkpieces.Have("Job_artist_talent"));
	}

	[Fact]
	public void ResetAsksFirstThenStartsAgain()
	{
		Game.Start();
		Game.Wait(2.1f);
		Player.ChangeMoney(500);
		Game.Click("Tab_menu");
		Game.Click("Reset");
		Game.Wait(0.5f);
		Assert.Equal(LanguageManager.GetString("RestartGame"), Game.Shown("Confirmation/Text"));
		Game.Click("No");
		Game.Wait(1f);
		// No leaves the game as it was: 200 plus 500 is 700, and the open menu keeps turns from
		// changing it.
		Assert.Equal(700f, Player.Money());
		Game.Click("Reset");
		Game.Wait(0.5f);
		Game.Click("Yes");
		Game.Wait(1f);
		Assert.Equal(1, Player.Day());
		// Yes restarts at day 1 with the starting 200.
		Assert.Equal(200f, Player.Money());
	}

	[Fact]
	public void ExitSavesAndQuits()
	{
		Game.Start();
		Game.Wait(2.1f);
		Game.Click("Tab_menu");
		Game.Click("Exit");
		Game.Wait(0.5f);
		Assert.Equal(LanguageManager.GetString("Exit"), Game.Shown("Confirmation/Text"));
		Game.Click("Yes");
		Assert.True(EngineLoop.Quitted);
		// By the time Yes returns, the loop's quit flag is set and save.xml already holds day 2.
		Assert.Contains("<Day>2</Day>", File.ReadAllText(Path.Combine(Application.persistentDataPath, "save.xml")));
	}
}

public class ListTests
{
	[Fact]
	public void ItemRowsShowCountsAndTheirEffectsAndItemsActEachTurn()
	{
		Game.Start();
		Game.Click("Tab_items");
		Game.Wait(0.1f);
		// With no items, the panel shows only the NoItems label.
		Assert.Equal(LanguageManager.GetString("Label_no_items"), Game.Shown("Panel_items/NoItems"));
		ItemWorkpieces.GiveItemByID("Item_nogroup_golf_course");
		ItemWorkpieces.GiveItemByID("Item_nogroup_golf_course");
		// Two golf courses are given, and taking 2400 leaves -2200 before the next turn adds the
		// income.
		Player.ChangeMoney(-2400);
		Game.Wait(2f);
		Assert.Equal(LanguageManager.GetString("Item_nogroup_golf_course") + " (2)", Game.Shown("Item_nogroup_golf_course/Text"));
		Assert.Null(Game.Shown("Panel_items/NoItems"));
		float income = ItemWorkpieces.GetItemByID("Item_nogroup_golf_course").changeDayIncomeValOnDo;
		// The test accepts either of two daily incomes; one turn adds it once, so money becomes
		// -2200 plus that income.
		Assert.True(income == 1200 || income == 2400);
		Assert.Equal(-2200f + income, Player.Money());
		string description = Game.Shown("Item_nogroup_golf_course/Description");
		// The effect tag is green [00CC0088] when energy is above 60 and red [CC000088] otherwise.
		Assert.Contains(Player.Energy() > 60 ? "[00CC0088]" : "[CC000088]", description);
		// Income is formatted with the invariant culture, so 1200 prints as "+$1,200 \ day"; the
		// ".#" part drops when there is no fraction.
		Assert.Contains(income.ToString("+$#,#.#", System.Globalization.CultureInfo.InvariantCulture) + " \\ day", description);
	}

	[Fact]
	public void ActivityRowsShowTheirProgressAndTurnRedWhenTheyCannotAct()
	{
		Game.Start();
		ItemWorkpieces.GiveItemByID("Job_artist_talent");
		Game.Click("Tab_activities");
		Game.Wait(2.1f);
		// By the first turn, money has gone from 200 to 230.
		Assert.Equal(230f, Player.Money());
		Assert.Contains("[00CC0088]", Game.Shown("Job_artist_talent/Description"));
		ItemWorkpieces.GetItemByID("Job_artist_talent").Progress = 0.4f;
		Player.ChangeEnergy(-100);
		// With progress set to 0.4 and energy at 0, the next turn shows the slider at 0.4, turns
		// the description red and pays nothing.
		Game.Wait(2f);
		Assert.Equal(0.4f, GameObject.Find("Progress").GetComponent<UISlider>().value);
		Assert.Contains("[CC000088]", Game.Shown("Job_artist_talent/Description"));
		Assert.Equal(230f, Player.Money());
		ItemWorkpieces.DestroyItemByID("Job_artist_talent");
		ItemWorkpieces.GiveItemByID("Job_artist_street");
		// After the talent job is replaced by the street job, its row appears and the placeholder
		// stays hidden.
		Game.Wait(2f);
		Assert.NotNull(Game.Shown("Job_artist_street/Text"));
		Assert.Null(Game.Shown("Panel_activities/NoActivities"));
	}

	[Fact]
	public void ReachedObjectiveIsStruckThroughAndItsLogRowShares()
	{
		Game.Start();
		Game.Click("Tab_objectives");
		Game.Wait(0.1f);
		// The reward amount is padded with spaces after the | mark.
		Assert.Equal("Reward: |      +$100", Game.Shown("Obj_collect_1k/Description"));
		Player.ChangeMoney(800);
		Game.Wait(2.1f);
		// 200 plus 800 reaches 1000, and the next turn pays the 100 reward, giving 1100.
		Assert.Equal(1100f, Player.Money());
		// A done objective's text is wrapped in [s]...[/s] strike tags, and its DoneText is the
		// upper-cased "Done" string.
		Assert.Equal("[s]" + LanguageManager.GetString("Obj_collect_1k") + "[/s]", Game.Shown("Obj_collect_1k/Text"));
		Assert.Equal(LanguageManager.GetString("Done").ToUpper(), Game.Shown("Obj_collect_1k/DoneText"));
		Assert.StartsWith("[s]Reward:", Game.Shown("Obj_collect_1k/Description"));
		Game.Click("Tab_events");
		Game.Wait(0.1f);
		// Substring(15) strips the 15-character "EventRow/Text: " prefix.
		Assert.Equal(LanguageManager.GetString("Event_Obj_collect_1k"), Game.Show().First(l => l.StartsWith("EventRow/Text")).Substring(15));
		Assert.Equal("Twitter", Game.Shown("EventRow/ShareTwitter"));
	}
}

public class EventsTests
{
	[Fact]
	public void TickerShowsOneMessageAtATimeThenItsCaption()
	{
		Game.Start();
		Game.Click("Stop");
		Player.ChangeMoney(20000);
		EventWorkpieces.DoEventByID("Event_uncle_testament");
		// Before a second passes, the ticker shows its caption "Events". It then shows one queued
		// message per second, oldest first (game begin, then the testament), and then the caption
		// again.
		Assert.Equal("Events", Game.Shown("Events/Ticker"));
		Game.Wait(1.1f);
		Assert.Equal(LanguageManager.GetString("Event_game_begin"), Game.Shown("Events/Ticker"));
		Game.Wait(1f);
		Assert.Equal(LanguageManager.GetString("Event_uncle_testament"), Game.Shown("Events/Ticker"));
		Game.Wait(1f);
		Assert.Equal("Events", Game.Shown("Events/Ticker"));
	}

	[Fact]
	public void LogListsNewestFirstWithDaysOrAPlaceholder()
	{
		Game.Start();
		// With the log cleared, the list holds only the no-events placeholder row.
		EventLog.Instance.SetDefault();
		Game.Click("Tab_events");
		Game.Wait(0.1f);
		Assert.Equal(new[] { "EventRow/Text: " + LanguageManager.GetString("Label_no_events") }, Game.Show().Where(l => l.StartsWith("EventRow/")));
		EventWorkpieces.DoEventByID("Event_found_coins");
		Game.Wait(0.1f);
		Assert.Equal(LanguageManager.GetString("Event_found_coins"), Game.Shown("EventRow/Text"));
		// OnTurn moves straight to day 2, so the lottery entry is stamped day 2.
		Player.Instance.OnTurn();
		EventWorkpieces.DoEventByID("Event_won_lottery");
		Game.Wait(0.1f);
		// The newest entry comes first, and each Text line is followed by its Day line.
		Assert.Equal(new[] {
			"EventRow/Text: " + LanguageManager.GetString("Event_won_lottery"), "EventRow/Day: Day: 2",
			"EventRow/Text: " + LanguageManager.GetString("Event_found_coins"), "EventRow/Day: Day: 1" },
			Game.Show().Where(l => l.StartsWith("EventRow/")));
	}

	[Fact]
	public void RandomEventsHappenByTheirChance()
	{
		Game.Start();
		ItemWorkpieces.GiveItemByID("Item_nogroup_bycicle");
		Game.Click("PlayFast");
		// Fifteen seconds of fast play is about thirty turns under seed 1 from Game.Start. That is
		// enough for the bicycle event, while the drawing-book event must not have fired.
		Game.Wait(15f);
		Assert.True(EventWorkpieces.EventOccured("Event_open_Obj_20_bicycles"));
		Assert.False(EventWorkpieces.EventOccured("Event_item_drawingbook_readed"));
	}
}

public class ShareTests
{
	[Fact]
	public void LogRowSharesToTwitterAndFacebook()
	{
		Game.Start();
		Player.ChangeMoney(20000);
		EventWorkpieces.DoEventByID("Event_uncle_testament");
		Game.Click("Tab_events");
		Game.Wait(0.1f);
		string text = LanguageManager.GetString("Event_uncle_testament");
		// Game.Output captures what the tap prints, which is an "open:" line with the share URL.
		string tweet = Game.Output(() => Game.Click("ShareTwitter"));
		// The tweet text is the message plus a newline, URL-escaped.
		Assert.StartsWith("open: http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(text + "\n"), tweet);
		string post = Game.Output(() => Game.Click("ShareFacebook"));
		Assert.Contains("&description=" + WWW.EscapeURL(text) + "&", post);
		Assert.Contains("&caption=" + WWW.EscapeURL(LanguageManager.GetString("NoTimeToExplain")) + "&", post);
	}
}

public class MenuTests
{
	[Fact]
	public void SaveThenLoadRestoresTheGame()
	{
		Game.Start();
		Game.Wait(2.1f);
		Game.Click("Tab_menu");
		Game.Click("Save");
		Player.ChangeMoney(300);
		ItemWorkpieces.GiveItemByID("Job_artist_talent");
		Game.Click("Load");
		// Load undoes the money and the job added after Save, so money is back to 200.
		Assert.Equal(200f, Player.Money());
		Assert.False(ItemWorkpieces.Have("Job_artist_talent"));
	}

	[Fact]
	public void SixthSaveTapShowsTheDebugLogAndTheNextHidesIt()
	{
		Game.Start();
		Game.Click("Tab_menu");
		// Five Save taps show nothing; the sixth shows the log panel and the seventh hides it
		// again.
		for (int i = 0; i < 5; i++) Game.Click("Save");
		Game.Wait(0.1f);
		Assert.Null(Game.Shown("Panel_menu/Log"));
		Game.Click("Save");
		Game.Wait(0.1f);
		Assert.Contains("Log    AD Controller: Loaded", Game.Shown("Panel_menu/Log"));
		Game.Click("Save");
		Game.Wait(0.1f);
		Assert.Null(Game.Shown("Panel_menu/Log"));
	}
}

public class MiniGameTests
{
	[Fact]
	public void EarnDollarTapsArePaidWithTheirMultiplierOnceTheyStop()
	{
		Game.Start();
		Game.Wait(2.1f);
		for (int i = 0; i < 10; i++) Game.Click("Action_earn_dollar");
		Game.Wait(0.5f);
		// No pay comes while taps keep coming: half a second later money is still 200, and a
		// running +$10 is shown.
		Assert.Equal(200f, Player.Money());
		Assert.StartsWith("+$10", Game.Shown("EarnDollar/Dollars"));
		Game.Wait(2f);
		// Two seconds after the last tap, the ten dollars are paid with a multiplier, landing
		// money between 210.1 and 211.
		Assert.InRange(Player.Money(), 210.1f, 211f);
		Assert.Null(Game.Shown("EarnDollar/Dollars"));
		float before = Player.Money();
		// One tap per frame, 28 times, then three seconds to settle must pay at least a dollar a
		// tap.
		for (int i = 0; i < 28; i++) { Game.Click("Action_earn_dollar"); Game.Wait(EngineLoop.FrameTime); }
		Game.Wait(3f);
		Assert.True(Player.Money() >= before + 28);
	}

	[Fact]
	public void CoinDropPaysTheCollectedCoinsWhenTheyAreGone()
	{
		Game.Start();
		Game.Wait(0.1f);
		EventWorkpieces.DoEventByID("Event_coindrop");
		Game.Wait(3f);
		Assert.True(MiniGamesController.IsGameStarted());
		// Three seconds later the mini game is running and the day is still 1, so turns hold while
		// it runs.
		Assert.Equal(1, Player.Day());
		Game.Click("Coin");
		Game.Click("Coin");
		Game.Wait(0.1f);
		// Two coin taps show $2 collected.
		Assert.Equal("$2", Game.Shown("Coindrop/Total"));
		Game.Wait(60f);
		Assert.False(MiniGamesController.IsGameStarted());
		// Once the coins are gone the game ends and pays the two collected: 200 becomes 202.
		Assert.Equal(202f, Player.Money());
	}

	[Fact]
	public void ProgressRowShowsThePercentThenFades()
	{
		Game.Start();
		ItemWorkpieces.GiveItemByID("Item_drawingbook_unreaded");
		Game.Wait(2.1f);
		Game.Click("Category_skill");
		Game.Wait(0.1f);
		Game.Click("Action_read_drawing_book");
		Assert.Equal(LanguageManager.GetString("Item_drawingbook_unreaded"), Game.Shown("ProgressView/Text"));
		// The first read shows 1%, and 2.5 seconds later the row has faded out.
		Assert.Equal("1%", Game.Shown("ProgressView/Percent"));
		Game.Wait(2.5f);
		Assert.Null(Game.Shown("ProgressView/Text"));
	}
}

public class AdTests
{
	[Fact]
	public void BothAdsLoadUnclickedAndTheBannerMovesTheEventsBackgroundDown()
	{
		// Standard error is captured over startup and one short wait; two "AdMob/Loaded" analytics
		// lines mean both ads loaded.
		string[] lines = Game.Output(() => { Game.Start(); Game.Wait(0.1f); }, true).Split('\n');
		Assert.Equal(2, lines.Count(l => l.StartsWith("analytics: AdMob/Loaded/")));
		Assert.DoesNotContain(lines, l => l.Contains("Clicked"));
		Assert.True(AdController.Instance.IsBanner());
		UISprite background = GameObject.Find("EventBackground").GetComponent<UISprite>();
		Assert.Equal(80, background.topAnchor.absolute);
		Game.Root.GetComponent<UIRoot>().pixelSizeAdjustment = 1.5f;
		Game.Wait(0.1f);
		// The banner offset scales with pixelSizeAdjustment: 80 × 1.5 = 120.
		Assert.Equal(120, background.topAnchor.absolute);
		Assert.True(InterstitialAdController.Instance.IsLoaded());
	}
}

public class GetParamTests
{
	[Fact]
	public void AnswersTheDefaultWhenTheServerGivesNone()
	{
		Game.Start();
		// With no value from the server, each getter returns the default it is given.
		Assert.True(GetParam.Instance.GetBool("ads", true));
		Assert.Equal(5, GetParam.Instance.GetInt("coins", 5));
		Assert.Equal(2.5f, GetParam.Instance.GetFloat("rate", 2.5f));
	}
}
