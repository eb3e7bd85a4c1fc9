/*
 * Sends a soldier to a random StandingPos point at speed 4.5. From 2 seconds after Start, once
 * within 1 unit of it, the soldier plays the standing fire animation, faces the RescuePerson
 * object and enables the lineHandler on the fire point.
 */
using UnityEngine;

public class StandingEnemyAI : MonoBehaviour {

	GameObject[] standingPostions;

	public GameObject soldier;

	NavMeshAgent agent;

	Animator anim;

	int assignPos;

	bool isChange;

	public GameObject firePoint;

	bool isGameStart;

	GameObject target;

	void Start () {

		isChange = true;
		isGameStart = false;

		Invoke("GameStarterMethod",2f);

		agent = GetComponent<NavMeshAgent>();

		agent.speed = 4.5f;

		standingPostions = GameObject.FindGameObjectsWithTag("StandingPos");

		assignPos = Random.Range(0,standingPostions.Length);

		transform.LookAt(standingPostions[assignPos].transform.position);

		agent.destination = standingPostions[assignPos].transform.position;

		target = GameObject.Find("RescuePerson");
	}
	
	// Update is called once per frame
	void Update () {

		// The condition stays true after arrival, so the animation play and the facing repeat
		// every frame.
		if(isGameStart && isChange && agent.remainingDistance <= 1){
			soldier.animation.Play("Fire_standing");

			soldier.transform.LookAt(target.transform.position);

			firePoint.GetComponent<lineHandler>().enabled = true;
		}

	}

	void GameStarterMethod(){

		isGameStart = true;
	}
}
