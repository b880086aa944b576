/*
 * Reports whether any mini game in the singleton's games list is started. Listeners call it before
 * they begin a round.
 */
using UnityEngine;
using System.Collections.Generic;

public class MiniGamesController : MonoBehaviourSingleton<MiniGamesController> {
	public List<MiniGame> games;

	public static bool IsGameStarted()
	{
		bool gameStarted = false;
		foreach (var minigame in Instance.games) {
			gameStarted |= minigame.IsStarted();
		}
		return gameStarted;
	}
}
