/*
 * Spawns enemies at random tagged points in the scene for the level stored under the
 * CurrentResuceLevel preference, covering levels 11 to 15. Start reads the level and passes it to
 * GenerateEnemyAccordingToLevel. That method collects the genPos and parashute points, picks
 * indices with Random.Range, and instantiates myEnemy or myEnemyPara at each picked point's
 * position and rotation. Higher levels add more enemies and switch on one or both rescue person
 * objects assigned in the Inspector.
 */
using UnityEngine;

public class EnemyCreator3 : MonoBehaviour {

	public GameObject myEnemy;

	public GameObject myEnemyPara;

	public GameObject rescuePersonForLevel3;

	public GameObject rescuePersonForLevel5;

	GameObject[] genPositions;

	GameObject[] genPositionsPara;

	void Start () {

		// When the key has never been saved, the default 11 selects the first branch below; a
		// stored value outside 11 to 15 matches no branch, so nothing spawns.
		int lvlNum = PlayerPrefs.GetInt("CurrentResuceLevel",11);

		GenerateEnemyAccordingToLevel(lvlNum);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The integer Random.Range excludes its upper bound, so each index falls in 0 to Length - 1.
	/// Every branch needs at least one genPos object, and branches that index genPositionsPara need
	/// at least one parashute object, or reading element 0 of an empty array fails.
	/// </summary>
	void GenerateEnemyAccordingToLevel(int levelNum){

		genPositionsPara = GameObject.FindGameObjectsWithTag("parashute");
		genPositions = GameObject.FindGameObjectsWithTag("genPos");
		
		if(levelNum == 11){
			
			// Level 11 draws both indices independently, so both enemies can land on the same
			// point.
			int randomPos = Random.Range(0,genPositions.Length);

			int randomPos1 = Random.Range(0, genPositions.Length);

			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);

			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);

		}else if(levelNum == 12){

			int randomPos = Random.Range(0,genPositions.Length);
			
			int randomPos1 = Random.Range(0, genPositions.Length);

			int randomPos2 = Random.Range(0, genPositions.Length);

			// Only the first two indices are kept apart. On a clash the second moves to the next
			// point and wraps to 0 past the end: with Length 4 and both at 3, it becomes (3 + 1) %
			// 4 = 0. With a single point it stays 0, and randomPos2 is never compared.
			if(randomPos == randomPos1){
				
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}

			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);


			Instantiate(myEnemy,genPositions[randomPos2].transform.position,genPositions[randomPos2].transform.rotation);

		}else if(levelNum == 13){

			// From level 13 on, the first rescue person object is activated before spawning, so it
			// must be assigned in the Inspector.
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

			Instantiate(myEnemyPara,genPositionsPara[randomPos2].transform.position,genPositionsPara[randomPos2].transform.rotation);

		}else if(levelNum == 14){

			rescuePersonForLevel3.SetActive(true);

			int randomPos = Random.Range(0,genPositions.Length);

			int randomPos1 = Random.Range(0,genPositions.Length);

			int randomPos2 = Random.Range(0,genPositions.Length);

			int randomPos3 = Random.Range(0,genPositionsPara.Length);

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


		}else if(levelNum == 15){

			// Level 15 is the only branch here that also activates the second rescue person. It
			// spawns four ground enemies and two at parashute points, and those two indices may
			// match.
			rescuePersonForLevel3.SetActive(true);

			rescuePersonForLevel5.SetActive(true);

			int randomPos = Random.Range(0,genPositions.Length);
			
			int randomPos1 = Random.Range(0,genPositions.Length);
			
			int randomPos2 = Random.Range(0,genPositions.Length);

			int randomPos3 = Random.Range(0,genPositions.Length);
			
			int randomPos4 = Random.Range(0,genPositionsPara.Length);
			
			int randomPos5 = Random.Range(0,genPositionsPara.Length);
			
			if(randomPos == randomPos1){
				randomPos1 = randomPos1 + 1;
				randomPos1 = randomPos1 % genPositions.Length;
			}
			
			Instantiate(myEnemy,genPositions[randomPos].transform.position,genPositions[randomPos].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos1].transform.position,genPositions[randomPos1].transform.rotation);
			
			Instantiate(myEnemy,genPositions[randomPos2].transform.position,genPositions[randomPos2].transform.rotation);

			Instantiate(myEnemy,genPositions[randomPos3].transform.position,genPositions[randomPos3].transform.rotation);
			
			Instantiate(myEnemyPara,genPositionsPara[randomPos4].transform.position,genPositionsPara[randomPos4].transform.rotation);
			
			Instantiate(myEnemyPara,genPositionsPara[randomPos5].transform.position,genPositionsPara[randomPos5].transform.rotation);
	}

	}
}
