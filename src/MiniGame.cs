/*
 * Base for mini games. MiniGamesController reads the Started flag to keep rounds from overlapping.
 */
using UnityEngine;

public class MiniGame : MonoBehaviour {
	protected bool Started;
	public bool IsStarted(){return Started;}


}
