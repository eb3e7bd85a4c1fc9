/*
 * Spawns five myEnemy copies at the first five levl4AllPos points each time the object is enabled.
 */
using UnityEngine;
public class levl4 : MonoBehaviour {

	public GameObject[] levl4AllPos;
	public GameObject myEnemy;
	GameObject[]  genPositionsPara;
	
	void Awake()
	{
		
	}
	// Use this for initialization
	void Start () {
	
		// for parashut
		
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");
	}
	
	/// <summary>
	/// Runs on every enable, so enabling the object again spawns another wave. levl4AllPos needs at
	/// least five entries.
	/// </summary>
	void OnEnable () {
		Instantiate(myEnemy, levl4AllPos[0].transform.position,levl4AllPos[0].transform.rotation);
		
		Instantiate(myEnemy, levl4AllPos[1].transform.position,levl4AllPos[1].transform.rotation);
		
		Instantiate(myEnemy, levl4AllPos[2].transform.position,levl4AllPos[2].transform.rotation);
		
		Instantiate(myEnemy, levl4AllPos[3].transform.position,levl4AllPos[3].transform.rotation);
		
		Instantiate(myEnemy, levl4AllPos[4].transform.position,levl4AllPos[4].transform.rotation);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
