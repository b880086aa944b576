/*
 * Assembles the game's object tree in code and returns its root. Build makes the root inactive
 * first. It then adds every object, component and field value beneath it and activates the root
 * only at the end, so each script's references are set before its Awake and OnEnable run. Toggles
 * that share a group act as one choice, and their onChange delegates switch panels and scroll
 * views on and off. Templates made by Prefab stay inactive outside the root; Child, Label,
 * Translated, Grid, Toggle and Set are the small builders the sequence repeats.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code the scene that Unity would load: the objects the scripts need, their fields set
/// under an inactive root that is switched on last, as a scene loads (fields first, then Awake and
/// OnEnable). Prefabs are objects kept inactive outside the root.
/// </summary>
public static class Scene
{
	public static GameObject Build()
	{
		// Deactivated before anything is added: a component added under an inactive object gets no
		// Awake until the object becomes active in the hierarchy, which happens at the end of
		// Build.
		GameObject root = new GameObject("UI Root");
		root.SetActive(false);

		GameObject game = Child(root, "GameController");
		GameController gameController = game.AddComponent<GameController>();
		// One analytics component is shared: the game controller and both ad controllers get the
		// same instance.
		GoogleAnalyticsV3 analytics = game.AddComponent<GoogleAnalyticsV3>();
		gameController.googleAnalytics = analytics;
		UIRoot uiRoot = root.AddComponent<UIRoot>();

		GameObject ads = Child(root, "Ads");
		ads.AddComponent<AdController>().googleAnalytics = analytics;
		ads.AddComponent<InterstitialAdController>().googleAnalytics = analytics;

		// A single inactive mark template, handed to every Tab and to the action controller to
		// flag what is new.
		GameObject newMark = Prefab("New");
		newMark.AddComponent<UISprite>();

		// The ticker and its background, which makes room for the banner.
		GameObject eventBackground = Child(root, "EventBackground");
		eventBackground.AddComponent<UISprite>();
		eventBackground.AddComponent<EventbackgroundSizeChange>().root = uiRoot;
		GameObject events = Child(root, "Events");
		events.AddComponent<AudioSource>();
		EventController eventController = events.AddComponent<EventController>();
		UILabel ticker = Label(events, "Ticker");
		ticker.gameObject.AddComponent<Animation>();
		// EventController keeps these fields private, so Set writes them by reflection; the
		// strings must match the declared field names exactly.
		Set(eventController, "eventLabel", ticker);
		Set(eventController, "sound", new AudioClip());

		// Time toggles.
		GameObject time = Child(root, "Time");
		foreach (string name in new[] { "Play", "PlayFast", "Stop" })
		{
			// Group 1 makes Play, PlayFast and Stop mutually exclusive toggles.
			UIToggle toggle = Toggle(time, name, 1);
			toggle.gameObject.AddComponent<UIButton>();
			OnToggle onToggle = toggle.gameObject.AddComponent<OnToggle>();
			// Both handlers run on every change, the game controller's first because it was added
			// first.
			toggle.onChange.Add(new EventDelegate(gameController.TimeToggle));
			toggle.onChange.Add(new EventDelegate(onToggle.Toggle));
			toggle.startsActive = name == "Play";
		}

		// The tab bar and its panels.
		GameObject tabs = Child(root, "Tabs");
		GameObject panels = Child(root, "Panels");
		Dictionary<string, Tab> tab = new Dictionary<string, Tab>();
		foreach (string name in new[] { "actions", "items", "activities", "objectives", "events", "menu" })
		{
			// Only the actions panel starts active, matching the one tab that starts on; the
			// others stay off until their tab is chosen.
			GameObject panel = Child(panels, "Panel_" + name, name == "actions");
			UIToggle toggle = Toggle(tabs, "Tab_" + name, 2);
			toggle.startsActive = name == "actions";
			// UIToggle.current is the toggle raising the event, so the panel follows its new
			// value: on when its tab is picked, off when another tab of group 2 takes over. The
			// panel variable is declared inside the loop, so each lambda keeps its own panel.
			toggle.onChange.Add(new EventDelegate(() => panel.SetActive(UIToggle.current.value)));
			// The menu tab also calls TabPause on each of its changes.
			if (name == "menu") toggle.onChange.Add(new EventDelegate(gameController.TabPause));
			// Kept by name so the item, activity and objective controllers below can be given
			// their tabs.
			tab[name] = toggle.gameObject.AddComponent<Tab>();
			tab[name].markPrefab = newMark;
		}
		// Transform.Find looks only at direct children, by exact name.
		GameObject actionsPanel = panels.transform.Find("Panel_actions").gameObject;

		// Actions: a category tab and a grid for each category.
		GameObject controllers = Child(root, "Controllers");
		ActionController actionController = controllers.AddComponent<ActionController>();
		actionController.tabs = tabs;
		actionController.categories = Child(actionsPanel, "Categories");
		actionController.NewActionsMarkPrefab = newMark;
		foreach (string name in new[] { "none", "job", "skill", "buysell" })
		{
			// Each category gets a scroll view holding its grid; only the none scroll starts on,
			// like its toggle.
			GameObject scroll = Child(actionsPanel, "Scroll_" + name, name == "none");
			scroll.AddComponent<UIScrollView>();
			GameObject grid = Child(scroll, "Grid_" + name);
			grid.AddComponent<UIGrid>();
			grid.AddComponent<ActionGrid>();
			UIToggle toggle = Toggle(actionController.categories, "Category_" + name, 3);
			toggle.startsActive = name == "none";
			toggle.onChange.Add(new EventDelegate(() => scroll.SetActive(UIToggle.current.value)));
			toggle.gameObject.AddComponent<Tab>().markPrefab = newMark;
			// Fields are matched by built names: for buysell this sets buysellGrid and
			// CategoryTabBuysell. GetField without binding flags finds only public fields, and a
			// name with no match yields null, on which SetValue throws.
			typeof(ActionController).GetField(name + "Grid").SetValue(actionController, grid);
			typeof(ActionController).GetField("CategoryTab" + char.ToUpper(name[0]) + name.Substring(1)).SetValue(actionController, toggle.gameObject);
		}
		actionController.lose = Translated(actionsPanel, "Lose", "Label_lose");
		actionController.lose.SetActive(false);
		// ActionButton finds its Text and Money children by those names, so the child names here
		// must stay as they are.
		GameObject actionButton = Prefab("ActionButton");
		actionButton.AddComponent<ActionButton>();
		actionButton.AddComponent<UIButton>();
		Label(actionButton, "Text");
		Label(actionButton, "Money");
		Label(actionButton, "Description").gameObject.SetActive(false);
		actionController.buttonPrefab = actionButton;

		// Items and activities: rows with a title, a description and a progress slider.
		GameObject itemRow = Prefab("Item");
		itemRow.AddComponent<ItemObject>();
		Label(itemRow, "Text");
		Label(itemRow, "Description");
		Child(itemRow, "Progress", false).AddComponent<UISlider>();
		ItemController itemController = controllers.AddComponent<ItemController>();
		itemController.prefab = itemRow;
		itemController.grid = Grid(panels, "items");
		// The empty-list text comes from the translation key, not from this label's own text.
		itemController.labelNoItems = Translated(panels.transform.Find("Panel_items").gameObject, "NoItems", "Label_no_items");
		itemController.itemsTab = tab["items"];
		ActivitiesController activitiesController = controllers.AddComponent<ActivitiesController>();
		activitiesController.prefab = itemRow;
		activitiesController.grid = Grid(panels, "activities");
		activitiesController.LabelNoActivities = Translated(panels.transform.Find("Panel_activities").gameObject, "NoActivities", "Label_no_activities");
		activitiesController.activitiesTab = tab["activities"];

		// Objectives.
		GameObject objectiveRow = Prefab("Objective");
		Label(objectiveRow, "Text").color = Color.white;
		Label(objectiveRow, "DoneText").gameObject.SetActive(false);
		Label(objectiveRow, "Description").color = Color.gray;
		Child(objectiveRow, "Background").AddComponent<UISprite>().color = Color.black;
		ObjectivesController objectivesController = controllers.AddComponent<ObjectivesController>();
		objectivesController.prefab = objectiveRow;
		objectivesController.grid = Grid(panels, "objectives");
		objectivesController.labelNoObjectives = Translated(panels.transform.Find("Panel_objectives").gameObject, "NoObjectives", "Label_no_objectives");
		objectivesController.objectivesTab = tab["objectives"];

		// The event log: newest first, with share buttons on shareable rows.
		GameObject eventRow = Prefab("EventRow");
		Label(eventRow, "Text");
		Label(eventRow, "Day");
		GameObject facebook = Child(eventRow, "ShareFacebook", false);
		facebook.AddComponent<FacebookButton>();
		facebook.AddComponent<UILabel>().text = "Facebook";
		GameObject twitter = Child(eventRow, "ShareTwitter", false);
		twitter.AddComponent<TweetButton>();
		twitter.AddComponent<UILabel>().text = "Twitter";
		GameObject eventsScroll = Child(panels.transform.Find("Panel_events").gameObject, "Scroll_events");
		eventsScroll.AddComponent<UIScrollView>();
		GameObject eventGrid = Child(eventsScroll, "EventGrid");
		// The log lays out its rows with a UITable rather than a UIGrid.
		eventGrid.AddComponent<UITable>();
		eventGrid.AddComponent<EventGrid>().prefab = eventRow;

		// The menu.
		GameObject menu = panels.transform.Find("Panel_menu").gameObject;
		Child(menu, "Save").AddComponent<SaveButton>();
		Child(menu, "Load").AddComponent<LoadButton>();
		Child(menu, "Reset").AddComponent<ResetButton>();
		Child(menu, "Exit").AddComponent<ExitButton>();
		Label(menu, "Log").gameObject.AddComponent<MenuLogger>();

		// The dimmer and the confirmation dialog.
		GameObject dimmer = Child(root, "Dimmer");
		dimmer.AddComponent<UISprite>().color = Color.black;
		dimmer.AddComponent<Collider2D>();
		dimmer.AddComponent<Dimmer>();
		GameObject confirmation = Child(root, "Confirmation");
		confirmation.AddComponent<UIPanel>();
		ActionConfirmation actionConfirmation = confirmation.AddComponent<ActionConfirmation>();
		actionConfirmation.text = Label(confirmation, "Text");
		actionConfirmation.description = Label(confirmation, "Description");
		Child(confirmation, "Yes").AddComponent<UIButton>().onClick.Add(new EventDelegate(actionConfirmation.Yes));
		Child(confirmation, "No").AddComponent<UIButton>().onClick.Add(new EventDelegate(actionConfirmation.No));

		// The mini-games.
		GameObject miniGames = Child(root, "MiniGames");
		EarnDollarBonusScript earnDollar = Child(miniGames, "EarnDollar").AddComponent<EarnDollarBonusScript>();
		earnDollar.dollarLabel = Label(earnDollar.gameObject, "Dollars");
		// The result labels of the mini-games start hidden.
		earnDollar.dollarLabel.gameObject.SetActive(false);
		GameObject coindropObject = Child(miniGames, "Coindrop");
		coindropObject.AddComponent<AudioSource>();
		CoindropController coindrop = coindropObject.AddComponent<CoindropController>();
		coindrop.totalText = Label(coindropObject, "Total");
		coindrop.totalText.gameObject.SetActive(false);
		coindrop.Color1Dollars = new Color(0.8f, 0.5f, 0.2f);
		coindrop.Color5Dollars = new Color(0.75f, 0.75f, 0.75f);
		coindrop.Color10Dollars = new Color(1f, 0.84f, 0f);
		coindrop.Color50Dollars = new Color(0.3f, 0.8f, 0.3f);
		coindrop.Color100Dollars = new Color(0.3f, 0.5f, 1f);
		coindrop.Color1000Dollars = new Color(0.7f, 0.3f, 0.9f);
		GameObject coin = Prefab("Coin");
		coin.AddComponent<CoindropCoin>();
		coin.AddComponent<UISprite>();
		coin.AddComponent<Rigidbody2D>();
		coindrop.coinPrefab = coin;
		GameObject quizObject = Child(miniGames, "Quiz");
		quizObject.AddComponent<UIPanel>();
		QuizController quiz = quizObject.AddComponent<QuizController>();
		quiz.timer = Label(quizObject, "Timer");
		quiz.question = Label(quizObject, "Question");
		quiz.btn1 = Label(quizObject, "Answer1");
		quiz.btn2 = Label(quizObject, "Answer2");
		quiz.btn3 = Label(quizObject, "Answer3");
		quiz.btn4 = Label(quizObject, "Answer4");
		quiz.score = Label(quizObject, "Score");
		// The list order is earn-dollar, coin drop, quiz.
		controllers.AddComponent<MiniGamesController>().games = new List<MiniGame> { earnDollar, coindrop, quiz };

		// The progress panel: a row per item whose progress changes, fading after its delay.
		GameObject progressView = Prefab("ProgressView");
		progressView.AddComponent<UIWidget>();
		ProgressView view = progressView.AddComponent<ProgressView>();
		view.text = Label(progressView, "Text");
		view.percentage = Label(progressView, "Percent");
		view.slider = Child(progressView, "Slider").AddComponent<UISlider>();
		GameObject progress = Child(root, "ProgressPanel");
		progress.AddComponent<UIPanel>();
		ProgressPanel progressPanel = progress.AddComponent<ProgressPanel>();
		// The table that lays out the progress rows sits on the panel object itself.
		progressPanel.table = progress.AddComponent<UITable>();
		progressPanel.prefab = view;
		progressPanel.background = Child(progress, "Background").AddComponent<UISprite>();
		progressPanel.anchorTo = eventBackground.transform;

		// Activating last runs Awake and OnEnable across the active part of the tree with all
		// fields already set; objects built inactive, and every prefab, stay off.
		root.SetActive(true);
		return root;
	}

	/// <summary>
	/// Parents the new object under parent; passing false clears only this object's own active
	/// flag, so it stays off when the root is switched on.
	/// </summary>
	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		if (!active) go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Made with no parent and switched off, so it is never part of the UI tree and its scripts do
	/// not start on their own.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UILabel>();
	}

	/// <summary>A fixed label whose text LabelTranslate looks up.</summary>
	static GameObject Translated(GameObject parent, string name, string textID)
	{
		UILabel label = Label(parent, name);
		label.gameObject.AddComponent<LabelTranslate>().textID = textID;
		return label.gameObject;
	}

	/// <summary>A list grid under a scroll view in the panel of that name.</summary>
	static GameObject Grid(GameObject panels, string name)
	{
		// Transform.Find returns null when no child named Panel_ + name exists, and .gameObject
		// then throws; for items this builds Panel_items/Scroll_items/Grid_items.
		GameObject scroll = Child(panels.transform.Find("Panel_" + name).gameObject, "Scroll_" + name);
		scroll.AddComponent<UIScrollView>();
		GameObject grid = Child(scroll, "Grid_" + name);
		grid.AddComponent<UIGrid>();
		grid.AddComponent<GridReposition>();
		return grid;
	}

	static UIToggle Toggle(GameObject parent, string name, int group)
	{
		// Toggles that share a nonzero group behave as one choice; Build uses 1 for time, 2 for
		// tabs and 3 for action categories.
		UIToggle toggle = Child(parent, name).AddComponent<UIToggle>();
		toggle.group = group;
		return toggle;
	}

	/// <summary>Sets a private serialized field, as the scene file does.</summary>
	static void Set(object target, string field, object value)
	{
		// Finds a non-public instance field of the target's runtime type by exact name; an unknown
		// name makes GetField return null and SetValue throw.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
