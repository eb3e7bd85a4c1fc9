using UnityEngine;

/// <summary>
/// A background figure that walks forward while firing and removes itself after 25 seconds.
/// </summary>
public class MenuPersonAI : MonoBehaviour {
	bool isReached;
	public float speed;
	private Animator anim;
	// Use this for initialization
	void Start () {
		isReached=false;
		anim=GetComponent<Animator>();
		anim.SetBool("isFire",true);
		Invoke("PersonDisabler",25);
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is in units per second along the object's local forward axis.
		transform.Translate(Vector3.forward*Time.deltaTime*speed);
	}
	void PersonDisabler()
	{
		isReached=true;
		Destroy(this.gameObject);
	}
}
