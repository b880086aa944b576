/*
 * Handler for toggle changes. It disables this object's UIButton while the current toggle is on
 * and re-enables it when the toggle is off, but only if DisableButton is set and a button exists.
 */
using UnityEngine;

public class OnToggle : MonoBehaviour {
	
    public bool DisableButton = true;

	public void Toggle () {
	    if (UIToggle.current.value)
	    {
            if (DisableButton)
            {
                var button = GetComponent<UIButton>();
                if (button != null)
                    button.isEnabled = false;
            }
	    }
	    else
	    {
            if (DisableButton)
            {
                var button = GetComponent<UIButton>();
                if (button != null)
                    button.isEnabled = true;
            }
	    }
	}
}
