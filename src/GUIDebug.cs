/*
 * Draws the 2D collider's bounding box with Debug.DrawLine on every OnGUI call, so the outline
 * shows in the Scene view while the game runs.
 */
using UnityEngine;

public class GUIDebug : MonoBehaviour {
 
	void OnGUI () {
		Bounds bound = this.GetComponent<Collider2D>().bounds;
		Vector3 center = bound.center;
		Vector3 min = bound.center - bound.extents;
		Vector3 max = bound.center + bound.extents;
		// The bottom and left edges are drawn in red, the right and top edges in blue.
		Debug.DrawLine(new Vector3(min.x, min.y, center.z), new Vector3(max.x, min.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(min.x, min.y, center.z), new Vector3(min.x, max.y, center.z), Color.red);
		Debug.DrawLine(new Vector3(max.x, min.y, center.z), new Vector3(max.x, max.y, center.z), Color.blue);
		Debug.DrawLine(new Vector3(min.x, max.y, center.z), new Vector3(max.x, max.y, center.z), Color.blue);
	}

}
