/*
 * On each enable, spawns four myEnemy copies at levl3AllPos[0..3] and two myEnemyPara copies at
 * randomly chosen parashute-tagged objects.
 */
using UnityEngine;
public class levl5 : MonoBehaviour {
	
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
		
		// for parashut
		
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");
		//enemy
		
		Instantiate(myEnemy, levl3AllPos[0].transform.position,levl3AllPos[0].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[1].transform.position,levl3AllPos[1].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[2].transform.position,levl3AllPos[2].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[3].transform.position,levl3AllPos[3].transform.rotation);
		
		
		//Now for parashut
		
		int x=UnityEngine.Random.Range(0, genPositionsPara.Length);
		int y=UnityEngine.Random.Range(0, genPositionsPara.Length);
		
		// x and y are drawn independently, so both can land on the same point; with 3 points, each
		// is 0, 1 or 2. At least one active parashute object must exist, or the indexing throws.
		Instantiate(myEnemyPara,  genPositionsPara[x].transform.position,genPositionsPara[x].transform.rotation);
		
		Instantiate(myEnemyPara,  genPositionsPara[y].transform.position,genPositionsPara[y].transform.rotation);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
