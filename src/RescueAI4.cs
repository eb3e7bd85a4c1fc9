/*
 * Drives a rescue person toward the object tagged Vahical once Gun.isFired is set, then hides it
 * and later starts the vehicle's take-off. Start caches the NavMeshAgent, the Animator and
 * references held by the LevelHandler object. Update steers the person and checks for arrival,
 * while NowCheck and FlightNow run after Invoke delays.
 */
using UnityEngine;

public class RescueAI4 : MonoBehaviour {

	NavMeshAgent agent;
		
	GameObject vahical;
	
	public float runningSpeed;

	bool isRunStart;

	Animator anim;

	GameObject playerObj;

	GameObject objFinder;
	
	GameObject HudPanell;
	
	GameObject PausePanell;
	
	GameObject missionComPanel;
	
	GameObject missionFailedPanel;
	
	GameObject gunView;
	
	GameObject m24Gunn;
	
	ScoreLevel12 scoreObj;
	
	Score4 scoreObj4;	
	
	SoundHandler soundObj;
	
	bool isSoundPlayed;
	
	void Start () {

		isRunStart = false;

		isSoundPlayed = false;

		anim = GetComponent<Animator>();

		vahical = GameObject.FindGameObjectWithTag("Vahical");
		
		agent = GetComponent <NavMeshAgent> ();

		objFinder = GameObject.Find("LevelHandler");
		
		scoreObj4 = objFinder.GetComponent<Score4>();
		scoreObj = objFinder.GetComponent<ScoreLevel12>();		
		
		soundObj = objFinder.GetComponent<SoundHandler>();
		
		HudPanell = objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		PausePanell = objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		missionComPanel = objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		missionFailedPanel = objFinder.GetComponent<LevelHandler>().FailedPanel;
		
		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn = objFinder.GetComponent<LevelHandler>().m24_gun;	
	}
	
	// Update is called once per frame
	void Update () {

		// The tag test also acts as a one-shot latch: once arrival sets the tag to Untagged, this
		// block stops running.
		if(Gun.isFired && gameObject.tag == "Rescue"){

			anim.SetBool("isFire",true);

			if(isSoundPlayed == false){
				soundObj.PlayHelpSound();
				isSoundPlayed = true;
			}

			// This is called every frame while running, so NowCheck keeps being scheduled. It only
			// needs to run once to set isRunStart, which holds off the distance test below until
			// at least 2 seconds after firing.
			Invoke("NowCheck",2f);

			agent.speed = runningSpeed;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, (Quaternion.LookRotation(vahical.transform.position - transform.position)), Time.deltaTime * 2f);
						
			agent.destination = vahical.transform.position;


			if(isRunStart){
				// Being within 5 units of the destination counts as reaching the vehicle.
				if(agent.remainingDistance <= 5f){

					tag = "Untagged";

					Invoke("FlightNow",10f);

					gameObject.SetActive(false);
				}
			}



		}
		
	}


	void NowCheck(){
		isRunStart = true;
	}

	void FlightNow(){

		print("mission complete");
		
		if(vahical != null){
			
			vahical.GetComponent<TakingFlightHeli>().enabled = true;
		}


		// The person counts as saved only if the failure panel is not showing when FlightNow runs,
		// 10 seconds after arrival.
		if(missionFailedPanel.activeInHierarchy == false){
			
			print("missionFailedPanel.activeInHierarchy");
			scoreObj4.isPersonSaved = true;
		}



	}

	void ShowIntersertialAdds(){

		GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
	}
}
