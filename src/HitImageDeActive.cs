using UnityEngine;

public class HitImageDeActive : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// A public method that can be called from outside to hide the image.
	/// </summary>
	public void DisableThisImage()
	{
		gameObject.SetActive(false);
	}
}
