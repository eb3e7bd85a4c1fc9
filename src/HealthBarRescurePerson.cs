using UnityEngine;

public class HealthBarRescurePerson : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	

	}
	
	// Update is called once per frame
	void Update () {
		// Turns the bar toward the main camera every frame; a Camera.main is required.
		transform.LookAt(Camera.main.transform.position);
	}
}
