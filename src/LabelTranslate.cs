/*
 * Replaces an NGUI label's text with its translation once, at Start. The key is textID or, when
 * that is empty, the label's own text.
 */
using UnityEngine;

public class LabelTranslate : MonoBehaviour
{
	[SerializeField]
	public string textID = string.Empty;
    
    private UILabel label;

	// Use this for initialization
	void Start ()
	{
        label = GetComponent<UILabel>();

		if ( textID == string.Empty && label != null){
            textID = label.text;
        }

        this.Translate();
	}

    private void Translate()
    {
		string curText = Life.LanguageManager.GetString(textID);
        // The text is written only when it differs.
        if (label != null && label.text != curText)
            label.text = curText;
    }
}
