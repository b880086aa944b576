/*
 * Loads the saved game when this NGUI button is clicked.
 */
using UnityEngine;

public class LoadButton : MonoBehaviour
{
	
    void OnClick()
    {
		Life.SaveLoad.Load();
    }
}
