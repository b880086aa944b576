/*
 * Asks for confirmation through the shared dialog and quits the application only on Yes.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour 
{
	void OnClick()
	{
		Observer.OnAction("NeedConfirmation", "Exit", string.Empty, null, 
			delegate()
			{
				Application.Quit();
			}
		);


	}

}
