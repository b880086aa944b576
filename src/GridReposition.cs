/*
 * After each enable, re-lays out the attached NGUI grid or table and resets the parent scroll view
 * on six frames in a row, then stops until the object is enabled again.
 */
using UnityEngine;

public class GridReposition : MonoBehaviour {
	private const int passes = 6;
	private int currentPasses = 0;
	private bool reposition = false;

	private void Reposition(){
		UIGrid grid = GetComponent<UIGrid>();
		if (grid != null){
			grid.Reposition();
		}
		
		UITable table = GetComponent<UITable>();
		if (table != null){
			table.Reposition();
		}
		
		// A parent transform is required, and only the direct parent is checked for a scroll view.
		UIScrollView scrollview = transform.parent.GetComponent<UIScrollView>();
		if(scrollview != null){
			scrollview.ResetPosition();
		}
	}

	private void Update () {
		if(reposition){
			// Frames 1 to 6 reposition; the seventh clears both the flag and the counter.
			if(currentPasses < passes){
				Reposition();
				currentPasses++;
			}else{
				reposition = false;
				currentPasses = 0;
			}
		}
	}

	public void OnEnable(){
		reposition = true;	
	}
}
