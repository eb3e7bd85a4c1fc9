/*
 * Spawns a fixed wave each time the component is enabled. Five myEnemy copies appear at the first
 * five entries of levl3AllPos, which must hold at least five objects, and three myEnemyPara copies
 * appear at random parashute points. Each enable spawns the full wave again.
 */
using UnityEngine;

public class level7 : MonoBehaviour {

	public GameObject[] levl3AllPos;

	public GameObject myEnemy;

	GameObject[] genPositionsPara;

	public GameObject myEnemyPara;

	void Awake () {
	
	}


	void Start () {
	
	}

	void OnEnable(){

		
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");


		Instantiate(myEnemy,levl3AllPos[0].transform.position,levl3AllPos[0].transform.rotation);

		Instantiate(myEnemy,levl3AllPos[1].transform.position,levl3AllPos[1].transform.rotation);

		Instantiate(myEnemy,levl3AllPos[2].transform.position,levl3AllPos[2].transform.rotation);
		
		Instantiate(myEnemy,levl3AllPos[3].transform.position,levl3AllPos[3].transform.rotation);
		
		Instantiate(myEnemy,levl3AllPos[4].transform.position,levl3AllPos[4].transform.rotation);


		// The three indices are drawn independently, so several spawns can share one point; at
		// least one parashute object must exist.
		int randomPos2 = Random.Range(0,genPositionsPara.Length);
		int randomPos3 = Random.Range(0,genPositionsPara.Length);
		int randomPos4 = Random.Range(0,genPositionsPara.Length);

		Instantiate(myEnemyPara,genPositionsPara[randomPos2].transform.position,genPositionsPara[randomPos2].transform.rotation);
		Instantiate(myEnemyPara,genPositionsPara[randomPos3].transform.position,genPositionsPara[randomPos3].transform.rotation);
		Instantiate(myEnemyPara,genPositionsPara[randomPos4].transform.position,genPositionsPara[randomPos4].transform.rotation);

	}

	// Update is called once per frame
	void Update () {
	
	}
}
