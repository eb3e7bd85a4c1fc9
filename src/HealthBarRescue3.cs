/*
 * Keeps the rescue person's health as this object's UISlider value. When a decrement leaves the
 * value in [0, 0.1), it spawns blood, raises myCam to depth 4 for 6 s, sets isDead on the root's
 * Animator, stops its NavMeshAgent and sets Score3.isRescuePersonDied. CheckStatus polls every 0.3
 * s.
 */
using UnityEngine;

public class HealthBarRescue3 : MonoBehaviour {
	
	float currentHealth;
	public GameObject myCam;
	public GameObject blood;
	public GameObject myHeart;
	GameObject objFinder;
	private ScoreLevel12 scoreObj;
	private Score3 scoreobj3;
	// Use this for initialization
	void Start () {
	
		
		currentHealth=1.0f;	
		InvokeRepeating("CheckStatus",0.3f,0.3f);
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<ScoreLevel12>();
	scoreobj3= objFinder.GetComponent<Score3>();
	}
	
	// Update is called once per frame
	void Update () {
				
	
	}
	
	
	public  void DecreaseRescuePersonHealth(float decValue)
	{
		
		
		// The slider holds the stored health. Taking 0.5 from 1.0 twice gives 0.0, which is in the
		// death range; a result below 0 skips the branch.
		currentHealth=GetComponent<UISlider>().sliderValue;
			
		currentHealth=currentHealth-decValue;
		
		GetComponent<UISlider>().sliderValue=currentHealth;

		
		if(currentHealth<0.1f && currentHealth>=0.0f)
		{
			
			
			Instantiate(blood, myHeart.transform.position,myHeart.transform.rotation);
			myCam.GetComponent<Camera>().depth=4;
			
			Invoke("SetCameraDepth",6);
			
			Animator anim = transform.root.GetComponent<Animator>();
				anim.SetBool("isDead", true);
				
			transform.root.tag="Untagged";
			transform.root.GetComponent<NavMeshAgent>().speed=0;
			
			transform.root.GetComponent<NavMeshAgent>().Stop(true);
			
			gameObject.SetActive(false);
			scoreobj3.isRescuePersonDied=true;
		}
	
	}
	void SetCameraDepth()
	{
		myCam.GetComponent<Camera>().depth=(-1);
	}
	/// <summary>
	/// Once the cached value is under 0.1, this reruns the death check with a zero decrement and
	/// then stops polling.
	/// </summary>
	void CheckStatus()
	{
		if(currentHealth<0.1f)
		{
		
			DecreaseRescuePersonHealth(0.0f);
			
			CancelInvoke("CheckStatus");
		
		}
	}
}
