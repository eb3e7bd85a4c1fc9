using UnityEngine;

/// <summary>
/// Holds the scene objects assigned in the inspector; the shown methods do nothing with them.
/// </summary>
public class ModeTwoHandler : MonoBehaviour {

	public GameObject[] positions; 

	void Awake () {
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
