/*
 * Checks the game model, mostly without a scene. Most tests only call Game.ResetModel and then use
 * the player, workpiece and log statics directly, so no frames run unless Game.Start is used. Save
 * tests first point Application.persistentDataPath at a fresh temporary folder, so they read and
 * write only their own save.xml.
 */
using System.Collections.Generic;
using System.IO;
using Life;
using UnityEngine;
using Xunit;

public class EventTests
{
	[Fact]
	public void OnceOnlyEventRunsOnceAndRepeatableOneEachTime()
	{
		Game.ResetModel();
		// Game begin runs once however often it is asked: money stays 200 and the log holds one
		// entry.
		for (int i = 0; i < 3; i++) EventWorkpieces.DoEventByID("Event_game_begin");
		Assert.Equal(200f, Player.Money());
		Assert.Single(EventLog.GetAll());
		for (int i = 0; i < 3; i++) EventWorkpieces.DoEventByID("Event_found_coins");
		Assert.Equal(230f, Player.Money());
		// Found coins repeats: three runs add 10 each (230) and three entries, four in all.
		Assert.Equal(4, EventLog.GetAll().Count);
	}

	[Fact]
	public void LogMessageCarriesDayAndShareFlagAndTheTickerEmptiesNew()
	{
		Game.Start();
		Game.Click("Stop");
		// OnTurn moves to day 2, so the new message is stamped day 2.
		Player.Instance.OnTurn();
		Player.ChangeMoney(20000);
		EventWorkpieces.DoEventByID("Event_uncle_testament");
		EventLog.LogMessage message = EventLog.GetAll()[EventLog.GetAll().Count - 1];
		Assert.Equal("Event_uncle_testament", message.eventID);
		Assert.Equal(2, message.day);
		Assert.True(message.share);
		// The testament message is marked for sharing and the game-begin one is not.
		Assert.False(EventLog.GetAll()[0].share);
		Assert.Equal(2, EventLog.GetNew().Count);
		Game.Wait(1.1f);
		Assert.Single(EventLog.GetNew());
		Game.Wait(1f);
		// GetNew starts with both messages and the ticker takes one per second until it is empty,
		// while GetAll keeps both.
		Assert.Empty(EventLog.GetNew());
		Assert.Equal(2, EventLog.GetAll().Count);
	}
}

public class ActionTests
{
	[Fact]
	public void PreviewFlagsWhatCannotBePaidAndChangesNothing()
	{
		Game.ResetModel();
		List<string> posted = new List<string>();
		Observer.AddListener("Action_sleep_hotel", (name, p1, p2, p3, f) => posted.Add(name));
		Action hotel = ActionWorkpieces.GetActionByID("Action_sleep_hotel");
		Player.ChangeEnergy(-60);
		Assert.False(hotel.CheckDo());
		Assert.True(hotel.notEnoughMoney);
		Assert.Equal(-10f, hotel.requireMoney);
		Assert.Equal(0f, Player.Money());
		Assert.Equal(40f, Player.Energy());
		// After ResetModel, money is 0 (the 200 comes from the game-begin event). The preview
		// therefore sets requireMoney to -10 and notEnoughMoney, but changes no stat and posts
		// nothing.
		Assert.Empty(posted);
	}

	[Fact]
	public void RealRunChangesTheStatsAndPostsItsID()
	{
		Game.ResetModel();
		EventWorkpieces.DoEventByID("Event_game_begin");
		List<string> posted = new List<string>();
		Observer.AddListener("Action_sleep_hotel", (name, p1, p2, p3, f) => posted.Add(name));
		Player.ChangeEnergy(-60);
		ActionWorkpieces.GetActionByID("Action_sleep_hotel").OnDo();
		Assert.Equal(190f, Player.Money());
		Assert.Equal(90f, Player.Energy());
		Assert.Equal(95f, Player.Food());
		// The real run pays 10 (200 to 190), raises energy from 40 to 90, takes 5 food, and posts
		// the action ID once.
		Assert.Equal(new[] { "Action_sleep_hotel" }, posted);
	}

	[Fact]
	public void ProgressGoesToTheOwnedItemOfTheGroup()
	{
		Game.ResetModel();
		ItemWorkpieces.GiveItemByID("Job_artist_talent");
		Action work = ActionWorkpieces.GetActionByID("Action_work_artist");
		work.CheckDo();
		Assert.Equal(0f, ItemWorkpieces.GetItemByID("Job_artist_talent").Progress);
		work.OnDo();
		// The preview leaves progress at 0; the real run adds 0.005 to the owned job.
		Assert.Equal(0.005f, ItemWorkpieces.GetItemByID("Job_artist_talent").Progress);
	}
}

public class ItemTests
{
	[Fact]
	public void DestroyingAnUnownedItemKeepsItsCountAtZero()
	{
		Game.ResetModel();
		ItemWorkpieces.DestroyItemByID("Item_nogroup_bycicle");
		ItemWorkpieces.GiveItemByID("Item_nogroup_bycicle");
		// Destroying at count 0 does not go below zero, so one give then makes the count 1.
		Assert.Equal(1, ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count);
	}

	[Fact]
	public void PreviewWithoutADoDelegateCanDoAndAFlagFromAnEarlierPreviewIsCleared()
	{
		Game.ResetModel();
		Item item = new Item("Item_test", "Item_test_desc", string.Empty, 1, Item.Type.item, i => true, null);
		Assert.True(item.CheckDo());
		// An item with a null do delegate can be done, and its check field stays false.
		Assert.False(item.check);
		bool pay = true;
		Action action = new Action("Action_test", "Action_test_desc", a => true, a => { if (pay) a.ChangeMoney(-1000); }, Action.Categories.none, false);
		// Taking 1000 from money 0 fails the preview.
		Assert.False(action.CheckDo());
		pay = false;
		// The second preview passes once the delegate pays nothing, so the failure flag from the
		// first preview is cleared.
		Assert.True(action.CheckDo());
	}
}

public class PlayerTests
{
	[Fact]
	public void StatsStopAtZeroAndTheirMaximumWhileMoneyGoesBelowZero()
	{
		Game.ResetModel();
		Player.ChangeEnergy(-150);
		Player.ChangeFood(30);
		Player.ChangeMaxMood(20);
		Player.ChangeMood(50);
		Player.ChangeMoney(-25);
		Assert.Equal(0f, Player.Energy());
		Assert.Equal(100f, Player.Food());
		Assert.Equal(120f, Player.Mood());
		Assert.Equal(-25f, Player.Money());
		// Energy stops at 0 and food at 100. The mood ceiling rises to 120 and mood stops there,
		// so the percentage is 1, while money goes down to -25.
		Assert.Equal(1f, Player.GetMoodPercentage());
	}
}

public class SaveLoadTests
{
	[Fact]
	public void LoadRestoresWhatWasSaved()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory("life").FullName;
		Game.ResetModel();
		EventWorkpieces.DoEventByID("Event_game_begin");
		Player.Instance.OnTurn();
		for (int i = 0; i < 3; i++) ItemWorkpieces.GiveItemByID("Item_nogroup_bycicle");
		SaveLoad.Save();

		Game.ResetModel();
		ItemWorkpieces.GiveItemByID("Job_artist_talent");
		// Reset plus a new job overwrite the state; Load must restore day, money, bicycle count
		// and event flag, and drop the job.
		SaveLoad.Load();
		Assert.Equal(2, Player.Day());
		Assert.Equal(200f, Player.Money());
		Assert.Equal(3, ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count);
		Assert.False(ItemWorkpieces.Have("Job_artist_talent"));
		Assert.True(EventWorkpieces.EventOccured("Event_game_begin"));
		Assert.Equal("Event_game_begin", Assert.Single(EventLog.GetAll()).eventID);
		// Loaded messages are not queued as new for the ticker.
		Assert.Empty(EventLog.GetNew());
	}

	[Fact]
	public void LoadWithNoFileChangesNothing()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory("life").FullName;
		Game.ResetModel();
		Player.ChangeMoney(42);
		SaveLoad.Load();
		// With no save file, Load leaves money at 42.
		Assert.Equal(42f, Player.Money());
	}
}

public class ObjectiveTests
{
	static bool Listed(string id)
	{
		return ObjectiveWorkpieces.GetShowedObjectives().Exists(o => o.ID == id);
	}

	[Fact]
	public void ListedOnlyOnceItsShowConditionHolds()
	{
		Game.ResetModel();
		Assert.True(Listed("Obj_collect_1k"));
		EventWorkpieces.DoEventByID("Event_open_Obj_99_bicycles");
		// The 99-bicycles objective is listed only after the 20-bicycles event has occurred.
		Assert.False(Listed("Obj_99_bicycles"));
		EventWorkpieces.DoEventByID("Event_Obj_20_bicycles");
		EventWorkpieces.DoEventByID("Event_open_Obj_99_bicycles");
		Assert.True(Listed("Obj_99_bicycles"));
		Assert.False(Listed("Obj_buy_ordinary_apartement"));
	}

	[Fact]
	public void ReachingOnePaysOnceMarksItDoneAndResetUndoesIt()
	{
		Game.Start();
		Player.ChangeMoney(1000);
		Objective objective = ObjectiveWorkpieces.GetAllObjectives().Find(o => o.ID == "Obj_collect_1k");
		Assert.True(objective.CheckDo());
		Assert.Equal(100f, objective.requireMoney);
		// The preview reports the 100 reward but pays nothing: 200 plus 1000 stays 1200.
		Assert.Equal(1200f, Player.Money());
		ObjectiveWorkpieces.DoShowedObjectives();
		ObjectiveWorkpieces.DoShowedObjectives();
		// Two passes pay the reward once, giving 1300.
		Assert.Equal(1300f, Player.Money());
		Assert.True(objective.Done);
		EventLog.LogMessage message = EventLog.GetAll().Find(m => m.eventID == "Event_Obj_collect_1k");
		Assert.True(message.share);
		GameController.ResetGame();
		Assert.False(ObjectiveWorkpieces.GetAllObjectives().Find(o => o.ID == "Obj_collect_1k").Done);
		// ResetGame clears the Done flag and empties the log.
		Assert.Empty(EventLog.GetAll());
	}

	[Fact]
	public void HouseObjectivesFollowOneAnother()
	{
		Game.ResetModel();
		ItemWorkpieces.GiveItemByID("Item_house_expensive_apartment");
		// One pass reaches only the cheap-apartment objective.
		ObjectiveWorkpieces.DoShowedObjectives();
		Assert.True(EventWorkpieces.EventOccured("Event_Obj_buy_cheap_apartement"));
		Assert.False(EventWorkpieces.EventOccured("Event_Obj_buy_ordinary_apartement"));
		for (int turn = 0; turn < 3; turn++) ObjectiveWorkpieces.DoShowedObjectives();
		Assert.True(EventWorkpieces.EventOccured("Event_Obj_buy_ordinary_apartement"));
		Assert.True(EventWorkpieces.EventOccured("Event_Obj_buy_expensive_apartement"));
		Assert.False(EventWorkpieces.EventOccured("Event_Obj_buy_house_small"));
		// Three more passes reach the ordinary and expensive ones but not the small house, and the
		// rewards add up to 700 from a start of 0.
		Assert.Equal(700f, Player.Money());
	}
}

public class LanguageTests
{
	[Fact]
	public void IdInsideATextIsReplacedAndAnUnknownKeyComesBackAsItself()
	{
		Game.Start();
		string text = LanguageManager.GetString("Event_Obj_collect_1k");
		Assert.Contains(LanguageManager.GetString("Obj_collect_1k"), text);
		Assert.DoesNotContain("$", text.Replace("$1,000", string.Empty));
		// The objective's name is set inside the event text, and the only $ left is the $1,000
		// amount; an unknown key comes back as itself.
		Assert.Equal("No_such_key", LanguageManager.GetString("No_such_key"));
	}

	[Fact]
	public void EnglishNamesEveryActionItemEventAndObjective()
	{
		Game.Start();
		List<string> keys = new List<string>();
		foreach (Action a in ActionWorkpieces.GetAllActions()) keys.AddRange(new[] { a.ID, a.DescriptionID });
		foreach (Item i in ItemWorkpieces.GetAllItems()) keys.AddRange(new[] { i.ID, i.DescriptionID });
		foreach (Event e in EventWorkpieces.GetAllEvents()) keys.Add(e.ID);
		foreach (Objective o in ObjectiveWorkpieces.GetAllObjectives()) keys.Add(o.ID);
		// A key that comes back as itself has no English text; empty IDs are skipped.
		Assert.Empty(keys.FindAll(k => k != string.Empty && LanguageManager.GetString(k) == k));
	}
}
