/*
 * Turns rapid "Action_earn_dollar" events into a combo. Each event adds one dollar, refreshes a
 * countdown and grows a multiplier based on how many events arrived in the current second. While
 * the countdown runs, Update enlarges and tints the label and dims the screen. When the countdown
 * expires, it pays totalDollars times multiplier and resets the combo values, then shrinks and
 * fades the label until it is hidden and the round ends.
 */
using UnityEngine;
using System.Globalization;

public class EarnDollarBonusScript : MiniGame {

	/// <summary>
	/// Seconds left in the combo. Each event raises it back to maxCountdown.
	/// </summary>
	private float countdown;
	public UILabel dollarLabel;
	private Color colorBegin;
    private const float defaultMaxCountdown = 1.5f;
    /// <summary>
    /// Shrinks a little on every event, so long combos need faster input. It returns to 1.5 at
    /// payout.
    /// </summary>
    float maxCountdown = defaultMaxCountdown;
    private int totalDollars;
	/// <summary>
	/// Events counted in the current one-second window. Update zeroes it every second.
	/// </summary>
	private int clicksPerSecond;
	private float secondCounter;
	/// <summary>
	/// Combo factor that starts at 1 and scales the payout.
	/// </summary>
	private float multiplier = 1;

    // Use this for initialization
    void Start () {
		// Keeps the label's colour for later tints and makes the label invisible until the first
		// event.
		colorBegin = dollarLabel.color;
		dollarLabel.color = new Color (colorBegin.r, colorBegin.g, colorBegin.b, 0);
		Observer.AddListener("Action_earn_dollar", OnGiveDollar);
	}
		
	// Update is called once per frame
	void Update () 
	{
		if (!Started)
			return;

		secondCounter += Time.deltaTime;
		if (secondCounter >= 1) 
		{
			clicksPerSecond = 0;
			secondCounter = 0;
		}

		if (countdown <= 0)
		{
			// The round ends only after the label has faded out and the dollars are paid; until then
			// it keeps shrinking and fading.
			if (dollarLabel.color.a <= 0.001f && totalDollars == 0) 
			{
				dollarLabel.gameObject.SetActive (false);
				Dimmer.SetValue (0);
				Started = false;
				return;
			}

			dollarLabel.transform.localScale = Vector3.Lerp(dollarLabel.transform.localScale, Vector3.zero, Time.deltaTime * 200f);
			float targetAlpha = Mathf.Lerp (dollarLabel.color.a, 0, Time.deltaTime * 10);
			dollarLabel.color = new Color (colorBegin.r, colorBegin.g, colorBegin.b, targetAlpha);
			Dimmer.SetValue (Mathf.Lerp (Dimmer.GetValue (), 0, Time.deltaTime * 5));
		}
		
		// On the first frame after expiry the label is still active, so the combo is paid,
		// totalDollars is cleared and the values are reset. That lets the hide check above succeed
		// once the fade is done.
		if (countdown <=0 && dollarLabel.gameObject.activeSelf)
		{
			Life.Player.ChangeMoney(totalDollars * multiplier);
			totalDollars = 0;
			multiplier = 1; 
            maxCountdown = defaultMaxCountdown;
		}
		else if (countdown > 0)
		{
			countdown -= Time.deltaTime;
			// The target scale is 1 + totalDollars/40, shrinking with the remaining fraction of
			// time. For example, 20 dollars with a full countdown targets 1.5. The lerp rate grows
			// as the countdown nears zero.
			dollarLabel.transform.localScale = Vector3.Lerp(dollarLabel.transform.localScale, Vector3.one + Vector3.one * (totalDollars/40f) * (countdown / maxCountdown), Time.deltaTime * 50f * maxCountdown / countdown);
			float targetAlpha = Mathf.Lerp (dollarLabel.color.a, 0.8f * (countdown/maxCountdown), Time.deltaTime * 10 * maxCountdown / countdown);
			// Red rises by multiplier/3 and blue falls by multiplier/5, so faster combos look
			// warmer.
			dollarLabel.color = new Color (colorBegin.r + (multiplier / 3), colorBegin.g, colorBegin.b - (multiplier/5), targetAlpha);

			// The dimmer only darkens once more than five dollars are collected.
			if (totalDollars > 5)
				Dimmer.SetValue (Mathf.Lerp (Dimmer.GetValue (), 0.8f, Time.deltaTime / 5));
			if (!dollarLabel.gameObject.activeSelf)
				dollarLabel.gameObject.SetActive (true);
		}
	}
		
	public void OnGiveDollar(string name, object p1, object p2, object p3, Observer.func f)
	{

		// A different running mini game blocks the start, but events during this game's own round
		// keep extending the combo.
		if (MiniGamesController.IsGameStarted () && !Started) 
		{
			return;
		}

		Started = true;

		Dimmer.EnableCollider (false);
		// At multiplier 1, the first event cuts maxCountdown from 1.5 to 1.495. A higher
		// multiplier cuts it less.
		maxCountdown -= 0.005f / (multiplier * multiplier);
        if (countdown < maxCountdown)
			countdown = maxCountdown;
		totalDollars++;
		clicksPerSecond++;
		// The step is clicksPerSecond / (6.24 × 400.34 × multiplier). For example, the fifth event
		// in one second at multiplier 1 adds about 5/2498 ≈ 0.002.
		multiplier += clicksPerSecond/6.24f/(multiplier*400.34f);
		// For example, 12 dollars show as "+$12".
		dollarLabel.text = totalDollars.ToString ("+$#;-$#", CultureInfo.InvariantCulture);
		// The multiplier line, such as "x1.05", appears only once the multiplier reaches 1.01.
		if (multiplier >= 1.01f)
		{
			dollarLabel.text += "\n" + multiplier.ToString("x#.##;-x#.##", CultureInfo.InvariantCulture);
		}
	}
    
}
