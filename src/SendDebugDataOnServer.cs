using UnityEngine;
using Life;

/// <summary>
/// Has no behaviour yet.
/// </summary>
public class SendDebugDataOnServer : MonoBehaviour {
	// Use this for initialization
	void Start(){

	}

	// Update is called once per frame
	void Update () {

	}
}
