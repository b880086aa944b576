using UnityEngine;

/// <summary>
/// Full-screen sprite whose alpha dims the UI and whose collider blocks input while the game is
/// paused.
/// </summary>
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
		if(MonoBehaviourSingleton<Dimmer>.Instance.sprt != null)
		{
			UISprite s = MonoBehaviourSingleton<Dimmer>.Instance.sprt;
			// Alpha changes keep the colour; SetColor below keeps the alpha.
			s.color = new Color(s.color.r, s.color.g, s.color.b, v);
		}
	}
	
	public static void SetColor(Color c)
	{
		if(MonoBehaviourSingleton<Dimmer>.Instance.sprt != null)
		{
			UISprite s = MonoBehaviourSingleton<Dimmer>.Instance.sprt;
			s.color = new Color(c.r, c.g, c.b, s.color.a);
		}
	}
	
	public static Color GetColor()
	{
		if(MonoBehaviourSingleton<Dimmer>.Instance.sprt != null)
		{
			return MonoBehaviourSingleton<Dimmer>.Instance.sprt.color;
		}
		
		return Color.black;
	}
	
	public static float GetValue()
	{
		if(MonoBehaviourSingleton<Dimmer>.Instance.sprt != null)
		{
			return MonoBehaviourSingleton<Dimmer>.Instance.sprt.color.a;
		}
		
		return 0;
	}

	public static void EnableCollider(bool enable)
	{
		if(MonoBehaviourSingleton<Dimmer>.Instance.gameObject.GetComponent<Collider2D>() != null)
		{
			// Every enable pauses, but unpausing happens only when the collider was actually
			// enabled, so repeated disables do not unpause twice.
			if(enable)
				MonoBehaviourSingleton<GameController>.Instance.Pause();
			else
				if(MonoBehaviourSingleton<Dimmer>.Instance.gameObject.GetComponent<Collider2D>().enabled && !enable)
					MonoBehaviourSingleton<GameController>.Instance.UnPause();

			MonoBehaviourSingleton<Dimmer>.Instance.gameObject.GetComponent<Collider2D>().enabled = enable;
		}
	}

	public static bool IsColliderEnabled()
	{
		if(MonoBehaviourSingleton<Dimmer>.Instance.gameObject.GetComponent<Collider2D>() != null)
		{
			return MonoBehaviourSingleton<Dimmer>.Instance.gameObject.GetComponent<Collider2D>().enabled;
		}

		return false;
	}
}
