/*
 * Sends the rescue person toward the Vahical-tagged object after the static Gun.isFired flag turns
 * true, as long as this object is still tagged Rescue. It plays the help sound once and sets the
 * Animator's isFire. On arriving within 5 units it untags and deactivates itself. FlightNow runs
 * 10 s later, enables TakingFlightHeli and sets Score3.isPersonSaved when the failed panel is not
 * active in the hierarchy.
 */
using UnityEngine;
public class RescueAI3 : MonoBehaviour {
	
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
			// Invoke repeats every frame; only the first call matters, setting isRunStart 2 s
			// after firing was first seen.
			Invoke("NowCheck",2);
			agent.speed=runningSpeed;
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(vahical.transform.position-transform.position), Time.deltaTime*2);
			agent.destination =vahical.transform.position;
			
			// remainingDistance is measured along the agent's path, and 5.0 or less counts as
			// arrived.
			if(isRunStart && agent.remainingDistance<=5.0f)
			{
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
			// activeInHierarchy is false when the panel or any of its parents is inactive, so the
			// saved flag is set only while no failure screen shows.
			if(!missionFailedPanel.activeInHierarchy)
			{
				
				print("missionFailedPanel.activeInHierarchy");
				scoreObj3.isPersonSaved=true;
			}
		
	}
	
	
	void ShowIntersertialAdds()
	{
		   
		     GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
       
    }
	
	
	
}
