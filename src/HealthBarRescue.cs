/*
 * Tracks a rescue person's health on the UISlider of the same object. Damage lowers the slider,
 * and once health falls into [0, 0.1) the person dies: blood spawns, a camera comes forward for
 * six seconds, the root's animation and navigation stop, and the level score is flagged.
 */
using UnityEngine;

public class HealthBarRescue : MonoBehaviour {

	private float currentHealth;
	public GameObject myCam;
	public GameObject blood;
	public GameObject myHeart;
	private GameObject objFinder;
	private ScoreLevel12 scoreObj;
	private Score3 scoreobj3;
	// Use this for initialization
	void Start () {
		currentHealth = 1.0f;
		InvokeRepeating("CheckStatus",0.3f,0.3f);
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<ScoreLevel12>();
		scoreobj3 = objFinder.GetComponent<Score3>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void DecreaseRescuePersonHealth(float decValue){

		// The slider value is read first, so health is taken from the slider. For example, 0.15
		// minus 0.1 gives 0.05, which triggers death.
		currentHealth = GetComponent<UISlider> ().sliderValue;
		currentHealth -= decValue;
		GetComponent<UISlider> ().sliderValue = currentHealth;

		// A value below zero skips this branch.
		if(currentHealth<0.1f && currentHealth>=0f){
			Instantiate(blood,myHeart.transform.position,myHeart.transform.rotation);
			myCam.GetComponent<Camera>().depth=4;
			// After six seconds, SetCameraDepth sets the depth to -1.
			Invoke("SetCameraDepth",6f);
			Animator anim = transform.root.GetComponent<Animator>();
			anim.SetBool("isDead",true);
			transform.root.tag="Untagged";
			transform.root.GetComponent<NavMeshAgent>().speed=0f;
			transform.root.GetComponent<NavMeshAgent>().Stop(true);

			gameObject.SetActive(false);
			scoreObj.isRescuePersonDied=true;
		} 
	}
	void SetCameraDepth(){
		myCam.GetComponent<Camera>().depth=-1;
	}

	void CheckStatus(){
		if(currentHealth <0.1f){
			// Zero damage reruns the death branch using the slider's current value.
			DecreaseRescuePersonHealth(0f);
			CancelInvoke("CheckStatus");
		}

	}
}
