/*
 * Spawns enemies for levels 1 to 5, with the preference defaulting to 1. Start reads the level,
 * and GenerateEnemyAccordingToLevel gathers genPos and parashute points and instantiates myEnemy
 * or myEnemyPara at randomly picked ones. Level 1 spawns one ground enemy and level 2 spawns two.
 * Levels 3 to 5 add parashute spawns and activate rescue person objects, with level 5 activating
 * both.
 */
using UnityEngine;

public class EnemyGenerator : MonoBehaviour {

	public GameObject myEnemy;

	public GameObject rescuePersonForLevel3;

	public GameObject rescuePersonForLevel5;

	GameObject[] genPositions;

	public GameObject myEnemyPara;

	GameObject[] genPositionsPara;

	void Start () {

		// A missing key yields level 1; any value outside 1 to 5 matches no branch, so no enemy is
		// created.
		int lvlNum = PlayerPrefs.GetInt("CurrentResuceLevel",1);

		GenerateEnemyAccordingToLevel(lvlNum);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void GenerateEnemyAccordingToLevel(int levelNum){

		// Both tag lookups run before any branch, so each level sees every genPos and parashute
		// object active in the scene at that moment; each array must be non-empty for the branches
		// that index it.
		genPositions = GameObject.FindGameObjectsWithTag("genPos");
		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");

		if(levelNum == 1){

			int randomPos = Random.Range(0,genPositions.Length);

			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);

		}else if(levelNum == 2){

			int randomPos = Random.Range(0,genPositions.Length);
			
			int randomPos1 = Random.Range(0, genPositions.Length);
			
			// On a clash the second index steps to the next point and wraps with the modulo. For
			// example, Length 3 with both at 2 gives (2 + 1) % 3 = 0, so two distinct points are
			// used whenever at least two exist.
			if(randomPos == randomPos1){
				
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}
			
			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);

		}else if(levelNum == 3){

			rescuePersonForLevel3.SetActive(true);

			int randomPos = Random.Range(0,genPositions.Length);

			int randomPos1 = Random.Range(0,genPositions.Length);

			int randomPos2 = Random.Range(0,genPositionsPara.Length);

			if(randomPos == randomPos1){
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}

			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);

			Instantiate(myEnemy,genPositions[randomPos2].transform.position,genPositions[randomPos2].transform.rotation);

			Instantiate(myEnemyPara,genPositionsPara[randomPos2].transform.position,genPositionsPara[randomPos2].transform.rotation);

		}else if(levelNum == 4){

			rescuePersonForLevel3.SetActive(true);

			int randomPos = Random.Range(0,genPositions.Length);
			
			int randomPos1 = Random.Range(0,genPositions.Length);
			
			int randomPos2 = Random.Range(0,genPositions.Length);

			// Level 4 adds a third ground enemy, which is not checked against the first two, and a
			// single parashute spawn.
			int randomPos3 = Random.Range(0,genPositionsPara.Length);
			
			if(randomPos == randomPos1){
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}
			
			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos2].transform.position,genPositions[randomPos2].transform.rotation);

			Instantiate(myEnemyPara,genPositionsPara[randomPos3].transform.position,genPositionsPara[randomPos3].transform.rotation);

		}else if(levelNum == 5){

			rescuePersonForLevel3.SetActive(true);

			// Level 5 is the only branch in this method that also shows the second rescue person.
			rescuePersonForLevel5.SetActive(true);

			int randomPos = Random.Range(0,genPositions.Length);
			
			int randomPos1 = Random.Range(0,genPositions.Length);
			
			int randomPos2 = Random.Range(0,genPositions.Length);
			
			int randomPos3 = Random.Range(0,genPositionsPara.Length);
			
			// The two parashute indices are drawn independently and may pick the same point.
			int randomPos4 = Random.Range(0,genPositionsPara.Length);
			
			if(randomPos == randomPos1){
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}
			
			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos2].transform.position,genPositions[randomPos2].transform.rotation);
			
			Instantiate(myEnemyPara,genPositionsPara[randomPos3].transform.position,genPositionsPara[randomPos3].transform.rotation);
			
			Instantiate(myEnemyPara,genPositionsPara[randomPos4].transform.position,genPositionsPara[randomPos4].transform.rotation);

		}
	}
}
