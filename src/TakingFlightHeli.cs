/*
 * Makes the object climb from its start, then also fly forward after 2.5 seconds, and destroys it
 * after 10 seconds. Both speeds grow by 0.1 every frame, so forward motion begins at an already
 * raised speed.
 */
using UnityEngine;

public class TakingFlightHeli : MonoBehaviour {
	private float upSpeed,fSpeed;
	private bool isUp ;
	// Use this for initialization
	void Start () {
	
		isUp=false;
		Invoke("NowMoveForward",2.5f);
		Invoke("DestroyThis",10f);
	}
	
	// Update is called once per frame
	void Update () {

		upSpeed+=0.1f;
		fSpeed+=0.1f;

		transform.Translate(Vector3.up*Time.deltaTime*upSpeed);

		if(isUp)
			{
		  	transform.Translate(Vector3.forward*Time.deltaTime*fSpeed);
               
			}
		
	}

	void NowMoveForward()
	{
		isUp=true;
	}
	void DestroyThis()
	{
		Destroy(this.gameObject);
	}
}
