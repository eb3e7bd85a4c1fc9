/*
 * Spawns a wave on each enable: five myEnemy copies at levl3AllPos[0..4] and three myEnemyPara
 * copies at random parashute-tagged positions.
 */
using UnityEngine;
public class levl6 : MonoBehaviour {
	
	public GameObject[] levl3AllPos;
	public GameObject myEnemy;
	GameObject[]  genPositionsPara;
	public GameObject myEnemyPara;
	
	void Awake()
	{
		

	}
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		// Gathered here rather than in Start, so the list holds the tagged objects that are active
		// at the moment of enabling.
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");
		Instantiate(myEnemy, levl3AllPos[0].transform.position,levl3AllPos[0].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[1].transform.position,levl3AllPos[1].transform.rotation);

		Instantiate(myEnemy, levl3AllPos[2].transform.position,levl3AllPos[2].transform.rotation);

		Instantiate(myEnemy, levl3AllPos[3].transform.position,levl3AllPos[3].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[4].transform.position,levl3AllPos[4].transform.rotation);
		
		
		//Now for parashut
		
		int x=UnityEngine.Random.Range(0, genPositionsPara.Length);
		int y=UnityEngine.Random.Range(0, genPositionsPara.Length);
		int z=UnityEngine.Random.Range(0, genPositionsPara.Length);
		
		// x, y and z are independent draws in [0, Length), so two or all three parachutists may
		// share a point. An empty list makes the indexing throw.
		Instantiate(myEnemyPara,  genPositionsPara[x].transform.position,genPositionsPara[x].transform.rotation);
		
		Instantiate(myEnemyPara,  genPositionsPara[y].transform.position,genPositionsPara[y].transform.rotation);
		
		Instantiate(myEnemyPara,  genPositionsPara[z].transform.position,genPositionsPara[z].transform.rotation);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
