/*
 * Tracks the rescue person's health on this object's UISlider. A decrement that lands at or above
 * 0 and under 0.1 spawns blood, holds myCam at depth 4 for 6 s, stops the root's animation and
 * navigation, hides this bar and sets Score4.isRescuePersonDied.
 */
using UnityEngine;

public class HealthBarRescue4 : MonoBehaviour {
	
	float currentHealth;
	public GameObject myCam;
	public GameObject blood;
	public GameObject myHeart;
	GameObject objFinder;
	private Score4 scoreObj4;
	private ScoreLevel12 scoreObj;
	// Use this for initialization
	void Start () {
	
		
		currentHealth=1.0f;	
		InvokeRepeating("CheckStatus",0.3f,0.3f);
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj = objFinder.GetComponent<ScoreLevel12>();
	scoreObj4= objFinder.GetComponent<Score4>();
	}
	
	// Update is called once per frame
	void Update () {
				
	
	}
	
	
	public  void DecreaseRescuePersonHealth(float decValue)
	{
		
		
		currentHealth=GetComponent<UISlider>().sliderValue;
			
		currentHealth=currentHealth-decValue;
		
		GetComponent<UISlider>().sliderValue=currentHealth;

		
		// For example, 0.3 minus 0.25 gives about 0.05, which triggers the death sequence; 0.05
		// minus 0.5 gives -0.45, which does not.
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
			scoreObj4.isRescuePersonDied=true;
		}
	
	}
	void SetCameraDepth()
	{
		myCam.GetComponent<Camera>().depth=(-1);
	}
	/// <summary>
	/// Polls the cached value, reruns the check with zero damage, and then cancels itself.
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
