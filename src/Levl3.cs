/*
 * When this component is enabled, three copies of myEnemy appear on the first three entries of
 * levl3AllPos, so the array needs at least three. Two copies of myEnemyPara appear on points
 * picked among the objects tagged parashute. Each enabling spawns another full set.
 */
using UnityEngine;
public class Levl3 : MonoBehaviour {
	
	public GameObject[] levl3AllPos;
	public GameObject myEnemy;
	GameObject[]  genPositionsPara;
	public GameObject myEnemyPara;
	
	/// <summary>
	/// Level 6: three enemies on fixed points and two parachutes, five to kill.
	/// </summary>
	void OnEnable () {
		
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");
		
		Instantiate(myEnemy, levl3AllPos[0].transform.position,levl3AllPos[0].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[1].transform.position,levl3AllPos[1].transform.rotation);
		
		Instantiate(myEnemy, levl3AllPos[2].transform.position,levl3AllPos[2].transform.rotation);
		
		// The two picks are independent; with the two parashute points of a play scene, both
		// parachutists share one point half the time.
		int x=UnityEngine.Random.Range(0, genPositionsPara.Length);
		int y=UnityEngine.Random.Range(0, genPositionsPara.Length);
		
		Instantiate(myEnemyPara,  genPositionsPara[x].transform.position,genPositionsPara[x].transform.rotation);
		
		Instantiate(myEnemyPara,  genPositionsPara[y].transform.position,genPositionsPara[y].transform.rotation);
	
	}
}
