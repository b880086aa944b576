/*
 * Timed round that starts on "IncreaseMoney" events when no mini game is running. It resets the
 * answer counts, shows the panel, and counts TimeForGame seconds down on the timer label while
 * dimming the screen. After time runs out, it sets the label to "0.0" and fades the dimmer and
 * panel together until both are cleared.
 */
using UnityEngine;

public class QuizController : MiniGame {
	private float counter;
	public UILabel timer;
    public UILabel question;
    public UILabel btn1;
    public UILabel btn2;
    public UILabel btn3;
    public UILabel btn4;
    public UILabel score;
    UIPanel panel;
	public float TimeForGame = 60;
	public int questionCount = 1;
	private int rightAnswers;
	private int wrongAnswers;

	private int rightAnswerButtonNumber;
    public void Listener(string name, object p1, object p2, object p3, Observer.func f)
	{
		if (MiniGamesController.IsGameStarted ())
			return;
		
			Started = true;
			rightAnswers = 0;
			wrongAnswers = 0;
			counter = TimeForGame;
			panel.alpha = 1;
			Dimmer.EnableCollider(true);
		
	}

    // Use this for initialization
    void Start () {
	    Observer.AddListener("IncreaseMoney", Listener);
        panel = GetComponent<UIPanel>();
        // The panel stays invisible until Listener starts a round.
        panel.alpha = 0;

    }
	
	// Update is called once per frame
	void Update ()
	{
		if (!Started)
			return;
		if (counter >= 0)
		{
			counter -= Time.deltaTime;
			Dimmer.SetValue (Mathf.Lerp (Dimmer.GetValue (), 0.8f, Time.deltaTime * 3));
			timer.text = counter.ToString ("0.0");

		} else 
		{
			// The last decrement can leave the counter below zero, so the label is set to "0.0"
			// once instead of formatting that value.
			if (timer.text != "0.0")
			{
				timer.text = "0.0";
			}
			if(Dimmer.GetValue() >= 0.03f)
			{
				Dimmer.SetValue(Mathf.Lerp(Dimmer.GetValue(), 0, Time.deltaTime * 5));
				// The panel alpha follows the dimmer so both fade out together.
				panel.alpha = Dimmer.GetValue();
			}
			else
			{
				Dimmer.SetValue(0);
				Dimmer.EnableCollider(false);
				panel.alpha = 0;
			}
		}
	
	}
	//call this for a new question
	void NewQuestion()
	{

	}

	public void Button1Click()
	{
	}

	public void Button2Click()
	{
	}

	public void Button3Click()
	{
	}

	public void Button4Click()
	{
	}

}
