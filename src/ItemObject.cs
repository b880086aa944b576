/*
 * One item row: sets its title label and, each frame while its item can be improved, shows the
 * item's progress on a child slider.
 */
using UnityEngine;

public class ItemObject : MonoBehaviour
{
	public Life.Item item;
	/// <summary>
	/// Holds the count at row creation; ItemController compares it with the item's current count.
	/// </summary>
	public int Count;
	
	public void SetText(string text)
	{
		UILabel lbl = transform.FindChild("Text").GetComponent<UILabel>();
		lbl.text = text;
	}
	
	public void Update(){
		if(item != null && item.Improvable){
			UISlider sld = transform.FindChild("Progress").GetComponent<UISlider>();
			if(sld != null){
				sld.gameObject.SetActive(true);
				sld.value = item.Progress;
			}
		}
	}
}
