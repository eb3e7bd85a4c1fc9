/*
 * Runs the rescue person to the object tagged Vahical once Gun.isFired is set while this object is
 * still tagged Rescue. Arriving within 5 units untags and deactivates it. Ten seconds later,
 * FlightNow enables TakingFlightHeli on the vehicle and sets ScoreLevel12.isPersonSaved unless the
 * failed panel is showing; ScoreLevel12's status check reads that flag.
 */
using UnityEngine;
public class RescueAI : MonoBehaviour {
	
	private NavMeshAgent agent;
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
	private ScoreLevel12 scoreObj;
	private Score3 scoreObj3;
	private SoundHandler soundObj;
	
	bool isSoundPlayed;
	
	// Use this for initialization
	void Start () {
		
		
		isRunStart=false;
		isSoundPlayed=false;
		
		anim =GetComponent<Animator>();
		
		
		vahical = GameObject.FindGameObjectWithTag("Vahical");
		agent=GetComponent<NavMeshAgent>();
		
		objFinder = GameObject.Find("LevelHandler");
		scoreObj3= objFinder.GetComponent<Score3>();
		scoreObj = objFinder.GetComponent<ScoreLevel12>();
		soundObj = objFinder.GetComponent<SoundHandler>();
		
 HudPanell=objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj=objFinder.GetComponent<LevelHandler>().Player;
		
		PausePanell=objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		
		missionComPanel=objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		missionFailedPanel=objFinder.GetComponent<LevelHandler>().FailedPanel;
		gunView=objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn=objFinder.GetComponent<LevelHandler>().m24_gun;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Gun.isFired && tag=="Rescue")
		{
			
			anim.SetBool("isFire",true);
			if(!isSoundPlayed)
			{
				
				soundObj.PlayHelpSound();
				isSoundPlayed=true;
			}
			// This is queued again on every frame of this branch. The first call, 2 s after the
			// branch first ran, sets isRunStart, so arrival is not tested before then.
			Invoke("NowCheck",2);
			agent.speed=runningSpeed;
			// Each frame turns deltaTime*2 of the remaining angle toward the vehicle, about 0.033
			// of it at 60 fps.
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(vahical.transform.position-transform.position), Time.deltaTime*2);
			agent.destination =vahical.transform.position;
			
			if(isRunStart && agent.remainingDistance<=5.0f)
			{
				// Clearing the tag ends this branch, so FlightNow is scheduled only once.
				tag="Untagged";
				
				Invoke("FlightNow",10);
				
			 	gameObject.SetActive(false);
					
			}
		
	}
	}
	
	void NowCheck()
	{
		isRunStart=true;
	}
	
	void FlightNow()
	{
		
		
		
			print("mission complete");
		
		if(vahical!=null)
		{
			vahical.GetComponent<TakingFlightHeli>().enabled=true;
		}
			if(!missionFailedPanel.activeInHierarchy)
			{
				
				print("missionFailedPanel.activeInHierarchy");
				scoreObj.isPersonSaved=true;
			}
		
	}
	
	
	void ShowIntersertialAdds()
	{
		   
		     GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
       
    }
	
	
	
}
