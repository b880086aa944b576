/*
 * Runs the game's turn clock. Fixed updates add up time, and every turnTime seconds the player and
 * each controller advance in a fixed order, with an autosave on every fifth day. Start picks the
 * UI language from the system language and then loads the save. The pause, lose and speed controls
 * all stop or retime the clock through the same Paused check. The class also opens share pages
 * with analytics events and keeps an in-game copy of Unity log messages, sending errors and
 * warnings to a report server.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviourSingleton<GameController>
{
    public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Seconds of fixed time since the last turn; set back to 0 whenever a turn runs.
	/// </summary>
	private float timer = 0.0f;
	private bool paused = false;
    private bool Lose = false;
	[SerializeField]
	public bool saveGame = true;
	[SerializeField]
	public bool loadSavedGame = true;
    public string gameVersion = "0.0.0";

    public Life.Languages debugLang;
    /// <summary>
    /// Seconds between turns: 2 for normal play, 0.5 for fast play, and 0 for the stopped state
    /// (see Paused).
    /// </summary>
    private float turnTime = 2.0f;
    
    public void GameLose(bool value){
        Lose = value;
    }

	void Start(){
	    // Belarusian, Russian and Ukrainian systems all get Russian, and any language other than
	    // French falls back to English.
	    switch (Application.systemLanguage)
		{  
			case SystemLanguage.French:
				Life.LanguageManager.SetLanguage(Life.Languages.French);
				break;         
            case SystemLanguage.Belarusian:
			case SystemLanguage.Russian:
			case SystemLanguage.Ukrainian:
				Life.LanguageManager.SetLanguage(Life.Languages.Russian);
				break;
			default:
				Life.LanguageManager.SetLanguage(Life.Languages.English);
				break;
		}

		if (loadSavedGame) {
			Life.SaveLoad.Load();
		}
	}

	/// <summary>
	/// Restores every game model to its defaults, runs one turn pass over the controllers so their
	/// lists reflect the fresh state, then saves. An exception is logged and sent to analytics, and
	/// every step after the failing one is skipped, including the save.
	/// </summary>
	public static void ResetGame(){
		try{
		Life.Player.Instance.SetDefault();
		Life.ItemWorkpieces.Instance.SetDefault();
		Life.EventWorkpieces.Instance.SetDefault();
		Life.EventLog.Instance.SetDefault();
		Life.ActionWorkpieces.Instance.SetDefault();
		Life.ObjectiveWorkpieces.Instance.SetDefault();

		EventController.Instance.OnTurn();
		ItemController.Instance.OnTurn();
		ActivitiesController.Instance.OnTurn();
		ActionController.Instance.OnTurn();
		ObjectivesController.Instance.OnTurn();

		Life.SaveLoad.Save();
		}catch(Exception e){
			Debug.LogError(e);
            if(GameController.Instance.googleAnalytics!=null)
                GameController.Instance.googleAnalytics.LogEvent(new EventHitBuilder()
                        .SetEventCategory("Error")
                        .SetEventAction("GameController.ResetGame()"));
		}
	}
	
	public void FixedUpdate(){
        // While lost or paused the timer does not advance, so paused time never counts toward the
        // next turn.
        if(Lose || Paused()){return;}

        timer += Time.fixedDeltaTime;

        // This check runs on every fixed step while the player is on day 1, not just once per
        // turn.
        if(Life.Player.Day() == 1){
            Life.EventWorkpieces.DoEventByID("Event_game_begin");
        }


		// Example: with turnTime 2 and a fixed step of 0.02 s, a turn runs about every 100 steps;
		// fast mode at 0.5 runs one about every 25.
		if( timer >= turnTime ){
			timer = 0;
			try{

			// The order is player, events, items, activities, objectives, then actions. An
			// exception stops the rest of this turn and is logged and reported.
			Life.Player.Instance.OnTurn();
			EventController.Instance.OnTurn();
			ItemController.Instance.OnTurn();
			ActivitiesController.Instance.OnTurn();
			ObjectivesController.Instance.OnTurn();
			ActionController.Instance.OnTurn();
			
			}catch(Exception e){
				Debug.LogError(e);
                if(GameController.Instance.googleAnalytics!=null)
                    GameController.Instance.googleAnalytics.LogEvent(new EventHitBuilder()
                            .SetEventCategory("Error")
                            .SetEventAction("GameController.FixedUpdate()"));
			}
			// This runs even when the turn threw. It saves when the day number is a multiple of 5,
			// such as days 5, 10 and 15.
			if(saveGame && Life.Player.Day()%5==0)Life.SaveLoad.Save();
		}
    }

    public bool Paused()
    {
        // A zero turn time counts as paused, so the stopped speed setting also blocks turns.
        return turnTime == 0 || paused;
    }

    /// <summary>
    /// This only ever pauses; switching the toggle off does not resume the game.
    /// </summary>
    public void TabPause()
    {
        if (UIToggle.current.value)
        {
            paused = true;
        }
    }

    public void Pause()
    {
        paused = true;
    }

    public void UnPause()
    {
        paused = false;
    }

	/// <summary>
	/// Unlike the timed turn, this pass checks objectives, fires the events that always happen and
	/// runs actions. It then refreshes the item, activity and objective lists, and does nothing
	/// while lost or paused.
	/// </summary>
	public void OnTurn ()
	{
        if (Lose || Paused()) { return; }

        ObjectivesController.Instance.OnTurn();
		EventController.Instance.Do100PercentEvents();
		ActionController.Instance.OnTurn();
		
		ItemController.Instance.UpdateItemList();
		ActivitiesController.Instance.UpdateActivitiesList();
		ObjectivesController.Instance.UpdateObjectiveList();
	}

	private void OnApplicationQuit(){
		if (saveGame) Life.SaveLoad.Save();
	}
	
	/// <summary>
	/// Saves when the app goes to the background (pauseStatus true), if saving is enabled.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus){
		if (saveGame && pauseStatus)Life.SaveLoad.Save();
    }

	/// <summary>
	/// Only the toggle being switched on acts. The one named "PlayFast" sets fast turns, "Play"
	/// sets normal turns, and any other name sets the stopped state.
	/// </summary>
	public void TimeToggle(){
		if(UIToggle.current.value){
			if(UIToggle.current.name == "PlayFast"){
				turnTime = 0.5f;
				paused = false;
			}else if(UIToggle.current.name == "Play"){
				turnTime = 2f;
				paused = false;
			}else{
				turnTime = 0f;
				paused = true;
			}
		}
	}

    const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    const string TWEET_LANGUAGE = "en";
    const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";

    internal static void ShareToTwitter(string textToDisplay)
    {
        // Unity's object-to-bool conversion counts a destroyed analytics component as absent.
        if(GameController.Instance.googleAnalytics)
            GameController.Instance.googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("Share")
                    .SetEventAction("Twitter")
                    .SetEventLabel(textToDisplay)
                    );

        // The shared text, a fixed handle line and the store link are escaped together as the
        // single text parameter of the tweet page.
        Application.OpenURL(TWITTER_ADDRESS +
                            "?text=" + WWW.EscapeURL(textToDisplay + "\n@sample_handle\n" + 
                                "https://play.google.com/store/apps/details?id=com.belsara.life") +
                            "&amp;lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
    }

    internal static void ShareToFacebook(string captionParameter, string descriptionParameter)
    {
        if(GameController.Instance.googleAnalytics)
            GameController.Instance.googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("Share")
                    .SetEventAction("Facebook")
                    .SetEventLabel(descriptionParameter)
                    );

        // Opens the Facebook feed dialog with the store link, the translated "Im_playing" string
        // as the name, the given caption and description, and a fixed picture.
        Application.OpenURL(FACEBOOK_URL +
                            "?app_id=" + FACEBOOK_APP_ID +
                            "&link=" + WWW.EscapeURL("https://play.google.com/store/apps/details?id=com.belsara.life") +
                            "&name=" + WWW.EscapeURL(Life.LanguageManager.GetString("Im_playing")) +
                            "&caption=" + WWW.EscapeURL(captionParameter) +
                            "&description=" + WWW.EscapeURL(descriptionParameter) +
                            "&picture=" + WWW.EscapeURL("https://pbs.twimg.com/media/CBbzQSHU8AAByx0.png") +
                            "&redirect_uri=" + WWW.EscapeURL("https://www.facebook.com/"));
    }
    //=================================DEBUG===========================
    public struct DebugLog{
        public string text;
        public string trace;
        public LogType type;
    }

    /// <summary>
    /// MenuLogger reads this flag to decide whether to show the collected log.
    /// </summary>
    public bool InGameDebug { get; set;}
    List<DebugLog> dbgLogList = new List<DebugLog>();

    /// <summary>
    /// Returns the live list rather than a copy, so callers see entries as they are added.
    /// </summary>
    public List<DebugLog> GetLog(){
        return dbgLogList;
    }

    /// <summary>
    /// Every Unity log message goes to HandleLog while this component is enabled; OnDisable removes
    /// the callback.
    /// </summary>
    void OnEnable() {
        Application.RegisterLogCallback(HandleLog);
    }   
    void OnDisable() {
        Application.RegisterLogCallback(null);
    }
    void HandleLog(string logString, string stackTrace, LogType type) {
        DebugLog log = new DebugLog();
        log.text = logString;
        log.trace = stackTrace;
        log.type = type;
        dbgLogList.Add(log);

        // Errors and exceptions are sent with their stack trace and warnings without it; all other
        // types are only stored.
        if(type == LogType.Error || type == LogType.Exception)
            StartCoroutine(doSendReport(logString, stackTrace, Application.platform.ToString(), "error"));

        if(type == LogType.Warning)
            StartCoroutine(doSendReport(logString, string.Empty, Application.platform.ToString(), "warning"));
    }

    IEnumerator doSendReport(string text, string trace, string platform, string type){
        // A GET request carrying the escaped message, trace, platform, type and gameVersion; the
        // response is never read.
        WWW reportRequest = new WWW("http://gameserver.example/life/SendReport.php?text=" + WWW.EscapeURL(text) + 
                            "&trace=" + WWW.EscapeURL(trace) +
                            "&platform=" + WWW.EscapeURL(platform) + 
                            "&type=" + WWW.EscapeURL(type) +
						    "&version=" + WWW.EscapeURL(gameVersion));
        yield return reportRequest;
    }
    //=====================================================================
}
