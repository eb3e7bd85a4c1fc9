/*
 * Moves an enemy between waypoints listed in the LevelHandler's Mode1Handler, pausing at each one
 * to either squat or fire. Start sends the NavMeshAgent to a random waypoint. After a 2-second
 * start delay, Update waits until the agent is within 1 unit of it, then reacts once and schedules
 * ReAssignPosition 3 seconds later. ReAssignPosition stops firing, plays the run animation and
 * picks a new waypoint.
 */
using UnityEngine;

public class enemyAII : MonoBehaviour {
    public GameObject soldier;
    NavMeshAgent agent;
    Animator anim;
    int assignPos;
    /// <summary>
    /// Gates Update so arrival triggers only once per waypoint; cleared on arrival and set again by
    /// ReAssignPosition.
    /// </summary>
    bool isChange;
    public GameObject firePoint;
    bool isGameStart;
    GameObject levelHandlerObj;
    Mode1Handler modeObj;
    // Use this for initialization
	void Start ()
    {
        isChange = true;
        isGameStart = false;
        Invoke("GameStarterMethod", 2);
        agent = GetComponent<NavMeshAgent>();
        levelHandlerObj = GameObject.Find("LevelHandler");
        modeObj = levelHandlerObj.GetComponent<Mode1Handler>();
        assignPos = Random.Range(0, modeObj.positions.Length);
        agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
        agent.destination = modeObj.positions[assignPos].transform.position;
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isGameStart && isChange && agent.remainingDistance <= 1)
        {
           
            // Waypoints tagged "hideP" make the soldier squat; any other waypoint makes it face
            // the camera and fire.
            if (modeObj.positions[assignPos].tag == "hideP")
            {
              soldier.animation.Play("From_standing_to_squat");
              Invoke("ReAssignPosition", 3);
            }
            else
            {
                print("Fire start");
                soldier.animation.Play("Fire_standing");
                Invoke("ReAssignPosition", 3);
                soldier.transform.LookAt(Camera.main.transform.position);
                // Enabling lineHandler starts its repeating FireShot; ReAssignPosition disables it
                // again.
                firePoint.GetComponent<lineHandler>().enabled = true;
            }
            
            isChange = false;
        }
        

        
    }

    void ReAssignPosition()
    {
        firePoint.GetComponent<lineHandler>().enabled = false;
        print("Fire stope");
        int pos = Random.Range(0, modeObj.positions.Length);
        soldier.animation.Play("Run");
        if (pos == assignPos)
        {
            // Avoids repeating the current waypoint by stepping to the next one with wrap-around,
            // e.g. with 4 waypoints and 3 drawn twice, 4 % 4 gives 0.
            pos++;
            assignPos = pos % modeObj.positions.Length;
            agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
            soldier.transform.LookAt(modeObj.positions[assignPos].transform.position);
            agent.destination = modeObj.positions[assignPos].transform.position;
        }
        else
        {
            assignPos = pos;
            agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
            soldier.transform.LookAt(modeObj.positions[assignPos].transform.position);
            agent.destination = modeObj.positions[assignPos].transform.position;
        }
        isChange = true;
    }
    void GameStarterMethod()
    {
        isGameStart = true;
    }
}
