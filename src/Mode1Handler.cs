using UnityEngine;

public class Mode1Handler : MonoBehaviour
{
    public GameObject[] positions;

    void Awake()
    {
	// Falls back to level 1 when no level has been saved yet.
	int LvL = PlayerPrefs.GetInt("CurrentLevelInMode1",1);
    }

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
