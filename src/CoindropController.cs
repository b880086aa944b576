/*
 * Runs a coin-drop round that begins when an "Event_coindrop" event arrives and no mini game is
 * running. While the round runs, Update dims the screen and spawns coins at random until the
 * coins' total face value reaches a fifth of the player's money or 100000. It then waits until
 * every pooled coin is inactive, fades the dimmer and the total label together, and pays the
 * player the revenue collected through IncreaseRevenue. Coins are pooled in a list and reactivated
 * instead of being created again.
 */
using UnityEngine;
using System.Globalization;

public class CoindropController : MiniGame {
	
	public GameObject coinPrefab;
	/// <summary>
	/// Pool of every coin ever spawned. SpawnCoin reuses an inactive entry before it creates a new
	/// instance, so the list only grows.
	/// </summary>
	private System.Collections.Generic.List<CoindropCoin> coins = new System.Collections.Generic.List<CoindropCoin>();
	public UILabel totalText;
	/// <summary>
	/// Sum of the amounts passed to IncreaseRevenue during this round. It is shown on the label
	/// each frame and paid to the player when the round ends.
	/// </summary>
	private int totalRevenue;
	/// <summary>
	/// Face value of all coins spawned this round. Update stops spawning once it reaches the cap.
	/// </summary>
	private int moneyDropped;
	/// <summary>
	/// Set on the first frame after the last coin is gone. It makes the dimmer jump to 1 only once
	/// and gates the payout below.
	/// </summary>
	private bool goingToEnd;
	private AudioSource sound;

	public Color Color1Dollars;
	public Color Color5Dollars;
	public Color Color10Dollars;
	public Color Color50Dollars;
	public Color Color100Dollars;
	public Color Color1000Dollars;



	// Use this for initialization
	void Start () {
		Observer.AddListener("Event_coindrop", Listener);
		sound = GetComponent<AudioSource>();
	}

	// Update is called once per frame
	void Update () 
	{
		if (Started) 
		{
			// Group separators and a sign-dependent dollar prefix, for example 1234 gives "$1,234"
			// and -50 gives "-$50".
			totalText.text = totalRevenue.ToString("$#,0;-$#,0", CultureInfo.InvariantCulture);

			// With 2000 money, coins keep spawning until 400 has been dropped. Above 500000 money,
			// the 100000 limit governs instead.
			if (moneyDropped < Life.Player.Money () / 5f && moneyDropped < 100000)
			{
				Dimmer.SetValue (Mathf.Lerp (Dimmer.GetValue (), 0.95f, Time.deltaTime / 1.5f));
				// About 8% of frames spawn a coin, so the spawn rate follows the frame rate.
				if (UnityEngine.Random.value < 0.08f)
                {
					SpawnCoin ();
				}
			} 
			else 
			{
				// The fade-out starts only when no pooled coin is active.
				if (coins.FindAll (c => c.gameObject.activeSelf).Count == 0)		{
					if (!goingToEnd) 
					{
						goingToEnd = true;
						totalText.text = totalRevenue.ToString("$#,0;-$#,0", CultureInfo.InvariantCulture);
						// The dimmer jumps to full once and then eases toward 0. The label's alpha
						// copies the dimmer so the text fades with it.
						Dimmer.SetValue (1);
					}
					Dimmer.SetValue (Mathf.Lerp (Dimmer.GetValue (), 0, Time.deltaTime * 0.8f));
					totalText.color = new Color (totalText.color.r, totalText.color.g, totalText.color.b, Dimmer.GetValue ());

				}

				// Once every coin is gone and the dimmer is nearly clear the round ends and the
				// revenue is paid; Started goes false first so this runs once.
				if (goingToEnd && Dimmer.GetValue () < 0.08f) 
				{
					Dimmer.SetValue (0);
					Dimmer.EnableCollider (false);
					totalText.gameObject.SetActive (false);
					Started = false;
					Life.Player.ChangeMoney (totalRevenue);
				}
			}
		}
	}

	/// <summary>
	/// Takes the first inactive pooled coin or adds a new child from the prefab, places it at a
	/// random spot above the view, clears its motion, picks a denomination and adds its cost to
	/// moneyDropped.
	/// </summary>
	void SpawnCoin()
	{
		CoindropCoin c = null;
		Color colorCoin = Color.black;
		foreach (var coin in coins) 
		{
			if (!coin.gameObject.activeSelf)
            {
				c = coin;
				coin.gameObject.SetActive (true);
				break;
			}
		}
		if (c == null)
		{
			c = NGUITools.AddChild(gameObject, coinPrefab).GetComponent<CoindropCoin>();
			coins.Add(c);
		}
		// x is in [-0.5, 0.5) and y is in [1.1, 2.3). The current z is kept.
		c.transform.position = new Vector3((UnityEngine.Random.value) - 0.5f, (1) + UnityEngine.Random.value * 1.2f +0.1f, c.transform.position.z);
		Rigidbody2D body = c.GetComponent<Rigidbody2D>();
		// A reused coin still carries the velocity of its last fall, so motion is zeroed before it
		// drops again.
		body.velocity = Vector3.zero;
		body.angularVelocity = 0;

		var size = Vector3.one;
		var gravity = 0.006f;
		colorCoin = c.GetComponent<UISprite> ().color;

		// One roll is tested against thresholds scaled by the player's money, largest coin first,
		// and the first match wins. With 10000 money the limits are 0.01 ($1000), 0.1 ($100),
		// about 0.143 ($50), about 0.333 ($10) and 0.5 ($5), so a roll of 0.2 gives a $10 coin. At
		// 1000000 money or more every roll gives $1000.
		var rndMoney = UnityEngine.Random.value;
		var playerMoney = Life.Player.Money();
		//1000 dollars coin
		if (rndMoney <= playerMoney / 1000000f) {
			// The coin is restyled only when its sprite colour differs from the chosen one. A
			// reused coin that already has this colour keeps its previous cost, scale and gravity.
			if (colorCoin != Color1000Dollars) {
				c.GetComponent<UISprite>().color = Color1000Dollars;
				c.SetCost (1000);
				// Larger denominations are drawn smaller and fall faster: the scale divisor and
				// the gravity multiplier both rise with value.
				c.transform.localScale = size / 1.8f;
				body.gravityScale = gravity * 4;
			}
			//100 dollars coin
		} else if (rndMoney <= playerMoney / 100000f) {
			if (colorCoin != Color100Dollars) {
				c.GetComponent<UISprite> ().color = Color100Dollars;
				c.SetCost (100);
				c.transform.localScale = size / 1.6f;
				body.gravityScale = gravity * 3;
			}
			//50 dollars coin
		} else if (rndMoney <= playerMoney / 70000f) {
			if (colorCoin != Color50Dollars) {
				c.GetComponent<UISprite> ().color = Color50Dollars;
				c.SetCost (50);
				c.transform.localScale = size / 1.3f;
				body.gravityScale = gravity * 2.5f;
			}
			//10 dollars coin
		} else if (rndMoney <= playerMoney / 30000f) {
			if (colorCoin != Color10Dollars) {
				c.GetComponent<UISprite> ().color = Color10Dollars;
				c.SetCost (10);
				c.transform.localScale = size / 1.2f;
				body.gravityScale = gravity * 2;
			}
			//5 dollars coin
		} else if (rndMoney <= playerMoney / 20000f) {
			if (colorCoin != Color5Dollars) {
				c.GetComponent<UISprite> ().color = Color5Dollars;
				c.SetCost (5);
				c.transform.localScale = size / 1.1f;
				body.gravityScale = gravity * 1.5f;
			}
			//1 dollar coin
		} else {
			if (colorCoin != Color1Dollars) {
				c.GetComponent<UISprite> ().color = Color1Dollars;
				c.SetCost (1);
				c.transform.localScale = size / 1;
				body.gravityScale = gravity;
			}
		}


        moneyDropped += c.GetCost();
    }

	/// <summary>
	/// Ignored while any mini game is running, this one included. Otherwise it resets the counters,
	/// enables the dimmer collider, shows the label at 10% alpha and starts the round.
	/// </summary>
	public void Listener(string name, object p1, object p2, object p3, Observer.func f)
	{
		if (MiniGamesController.IsGameStarted ())
			return;
		
			Dimmer.EnableCollider(true);
			totalText.gameObject.SetActive(true);
			totalText.color = new Color (totalText.color.r, totalText.color.g, totalText.color.b, 0.1f);
			Started = true;
			totalRevenue = 0;
			moneyDropped = 0;
			goingToEnd = false;
		
	}

	/// <summary>
	/// Pitch rises by 0.1 per 1000 of revenue, for example 0.5 at 0 and 1.5 at 10000.
	/// </summary>
	public void IncreaseRevenue(int revenue)
	{
		totalRevenue += revenue;
		sound.pitch = 0.5f + (totalRevenue / 10000f);
		sound.Play ();
	}


}
