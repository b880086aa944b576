/*
 * Shows GameController's collected log in a label while in-game debug is on, and clears the label
 * when it is off.
 */
using UnityEngine;

public class MenuLogger : MonoBehaviour {
	int count = 0;
	UILabel lbl;

	// Use this for initialization
	void Start () {
		lbl = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {

		if(GameController.Instance.InGameDebug)
        {//active
			if(lbl != null)
			{
				var list = GameController.Instance.GetLog();
				// The whole text is rebuilt only when the log count changes.
				if(count != list.Count)
				{
					lbl.text = string.Empty;
					count = list.Count;

					foreach(var log in list){
						// Only Error entries include their stack trace.
						lbl.text += "\n\n" + log.type + "    " + log.text + (log.type == LogType.Error ? "\n====!!!log trace!!!====\n" + log.trace + "\n====???end trace???====\n" : string.Empty);
					}

				}
			}
		}else
		{//deactive
			if(lbl != null && lbl.text != string.Empty)
			{
				lbl.text = string.Empty;
				// Resetting the count makes the next enable rebuild the text.
				count = 0;
			}
        }


	}
}
