/*
 * One progress row: a label, a percentage and a slider. SetPercent caps values above 1, so 0.456
 * shows "45.6%" and 1.3 shows "100%".
 */
using UnityEngine;
using Life;

public class ProgressView : MonoBehaviour {
	public UILabel text;
	public UILabel percentage;
    public UISlider slider;


	public string GetText(){ return text.text; }
	public void SetText(string s) { 
		text.text = s;
	}
	public void SetPercent(float p) {
		if (p > 1) {
			p = 1;
		}
		percentage.text = (p * 100).ToString ("0.#") + "%";
        slider.value = p;
    }
}
