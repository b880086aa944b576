/*
 * A coin that hides itself when it falls below a fixed height or is pressed; a press also adds its
 * cost to the parent controller's revenue.
 */
using UnityEngine;

public class CoindropCoin : MonoBehaviour {
	CoindropController controller;
	int cost = 1;

	// Use this for initialization
	void Start () {
		// The coin must be a child of an object carrying CoindropController.
		controller = transform.parent.GetComponent<CoindropController>();
	}

	public void SetCost(int cost){
		this.cost = cost;
	}

	public int GetCost(){
		return cost;
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y < -1.2f)
			gameObject.SetActive(false);
	}
	
	void OnPress(bool isPressed){
		if(isPressed)
		{
			gameObject.SetActive(false);
			controller.IncreaseRevenue(cost);
		}
	}
}
