/*
 * Controls a full-screen dimming sprite through static helpers that reach the singleton instance;
 * each helper changes only the sprite's alpha or only its color. The sprite's 2D collider also
 * blocks input and is tied to game pause, so enabling it pauses the game.
 */
using UnityEngine;

public class Dimmer : MonoBehaviourSingleton<Dimmer>
{
	UISprite sprt;

	// Use this for initialization
	void Start () 
	{
		sprt = GetComponent<UISprite>();
		Dimmer.SetValue(0);
		Dimmer.EnableCollider(false);
	}
	
	public static void SetValue(float v)
	{
		if(Instance.sprt != null)
		{
			UISprite s = Instance.sprt;
			s.color = new Color(s.color.r, s.color.g, s.color.b, v);
		}
	}
	
	public static void SetColor(Color c)
	{
		if(Instance.sprt != null)
		{
			UISprite s = Instance.sprt;
			s.color = new Color(c.r, c.g, c.b, s.color.a);
		}
	}
	
	public static Color GetColor()
	{
		if(Instance.sprt != null)
		{
			return Instance.sprt.color;
		}
		
		return Color.black;
	}
	
	public static float GetValue()
	{
		if(Instance.sprt != null)
		{
			return Instance.sprt.color.a;
		}
		
		return 0;
	}

	/// <summary>
	/// Enabling always calls Pause, even when the collider is already enabled. Disabling calls
	/// UnPause only when the collider was enabled, so repeated disables don't unpause twice.
	/// </summary>
	public static void EnableCollider(bool enable)
	{
		if(Instance.gameObject.GetComponent<Collider2D>() != null)
		{
			if(enable)
				GameController.Instance.Pause();
			else
				if(Instance.gameObject.GetComponent<Collider2D>().enabled && !enable)
					GameController.Instance.UnPause();

			Instance.gameObject.GetComponent<Collider2D>().enabled = enable;
		}
	}

	public static bool IsColliderEnabled()
	{
		if(Instance.gameObject.GetComponent<Collider2D>() != null)
		{
			return Instance.gameObject.GetComponent<Collider2D>().enabled;
		}

		return false;
	}
}
