/*
 * Refreshes every action grid whenever any grid becomes active.
 */
using UnityEngine;

public class ActionGrid : MonoBehaviour 
{
	void OnEnable()
	{
		ActionController.Instance.OnTurn();
	}
}
