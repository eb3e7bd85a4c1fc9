/*
 * Reads the saved rescue level, defaulting to 6, and enables the one matching level script on this
 * object for levels 6 to 10; other values enable none.
 */
using UnityEngine;

public class RescueModeEnabler : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int lvlNum = PlayerPrefs.GetInt("CurrentResuceLevel",6);

		if(lvlNum == 6){

			GetComponent<Levl3>().enabled = true;

		}else if (lvlNum == 7){

			GetComponent<levl4>().enabled = true;
		
		}else if(lvlNum == 8){

			GetComponent<levl5>().enabled = true;

		}else if(lvlNum == 9){

			GetComponent<levl6>().enabled = true;
		}
		else if(lvlNum == 10){

			GetComponent<level7>().enabled = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
