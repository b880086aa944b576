/*
 * Plain class, not a component, with one private Share method.
 */
using UnityEngine;

public class TwitterShare {

	#region methods

	void Share()
	{
	}

	#endregion
}
