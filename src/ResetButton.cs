/*
 * Clicking raises "NeedConfirmation", and the callback passed with it resets the game.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour
{
	void OnClick()
	{
	    Observer.OnAction("NeedConfirmation", "RestartGame", string.Empty, null, () => GameController.ResetGame());
	}
}
