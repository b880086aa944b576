/*
 * Each click saves the game. With debug off, the sixth click turns InGameDebug on and zeroes the
 * counter. With debug on, the next click turns it off.
 */
using UnityEngine;
using Life;

public class SaveButton : MonoBehaviour
{
	private int clickCounter = 0;
	void OnClick()
	{
		SaveLoad.Save ();
		if (!GameController.Instance.InGameDebug && clickCounter >= 5) {
			GameController.Instance.InGameDebug = true;
			clickCounter = 0;
		}
		else if (!GameController.Instance.InGameDebug && clickCounter < 5) {
			clickCounter++;
		}
		else if (GameController.Instance.InGameDebug)
		{
			GameController.Instance.InGameDebug = false;
		}
	}
}
