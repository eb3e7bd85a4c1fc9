/*
 * Makes an enemy fire at a fixed rate while this component is enabled. OnEnable starts FireShot
 * once a second and shows the muzzle flash, and OnDisable stops both. Each shot plays the enemy
 * fire sound and, on a random roll, damages either the rescue target or the player, depending on
 * the loaded scene.
 */
using UnityEngine;

public class lineHandler : MonoBehaviour {
    LineRenderer line;
    public GameObject bullet;
    public GameObject muzzleFlash;
    GameObject levelHandlerObj;
    GameObject playerObj;
    PlayerHealth playerHealthObj;
    SoundHandler soundObj;
    GameObject myTarget;
	// Use this for initialization
	void Start () {
	
        levelHandlerObj = GameObject.Find("LevelHandler");
        playerObj = levelHandlerObj.GetComponent<LevelHandler>().Player;
        playerHealthObj = playerObj.GetComponent<PlayerHealth>();
        // The rescue target is looked up once here, and later shots use this reference.
        myTarget = GameObject.FindGameObjectWithTag("Rescue");
        soundObj = levelHandlerObj.GetComponent<SoundHandler>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Stops firing as soon as this object's root is no longer tagged "terrorist".
        if (transform.root.tag != "terrorist")
        {
            CancelInvoke("FireShot");
        }
    }

    public void FireShot()
    {
        if (Application.loadedLevelName == "GamePlayRegion01")
        {
            Instantiate(bullet, transform.position, transform.rotation);
        }
        
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("terrorist");
        int totalEnemies = enemies.Length + 4;
        // The int overload excludes the upper bound, so with 5 terrorists the roll is 1 to 8 and
        // only a 2 hits, a 1-in-8 chance; fewer enemies make hits likelier.
        int randomFire = Random.Range(1, totalEnemies);
        if (randomFire == 2 && myTarget.tag == "Rescue" && Application.loadedLevelName == "GP01")
            {
                print("decrease");
                // Each rescue scene reaches its health bar through the same child path but uses a
                // different health-bar component type.
                Transform t = myTarget.transform.FindChild("HealthBarParent");
                Transform t1 = t.FindChild("HealthBarRescue");
                HealthBarRescue v = t1.GetComponent<HealthBarRescue>();
                v.DecreaseRescuePersonHealth(0.333f);
            }
        else if (randomFire == 2 && myTarget.tag == "Rescue" && Application.loadedLevelName == "DesertScene")
            {
                print("decrease");
                Transform t = myTarget.transform.FindChild("HealthBarParent");
                Transform t1 = t.FindChild("HealthBarRescue");
                HealthBarRescue3 v = t1.GetComponent<HealthBarRescue3>();
                v.DecreaseRescuePersonHealth(0.333f);
            }
        else if (randomFire == 2 && myTarget.tag == "Rescue" && Application.loadedLevelName == "GamePlayRegion04")
        {
            print("decrease");
            Transform t = myTarget.transform.FindChild("HealthBarParent");
            Transform t1 = t.FindChild("HealthBarRescue");
            HealthBarRescue4 v = t1.GetComponent<HealthBarRescue4>();
            v.DecreaseRescuePersonHealth(0.333f);
        }
        else if (randomFire == 2 && Application.loadedLevelName == "GamePlayRegion01")
            {
                // In GamePlayRegion01 a hit goes to the player instead, taking 0.1 of health.
                playerHealthObj.DecreasePlayerHealth(0.1f);
            }
        
        soundObj.PlayEnemyFireSound();
    }

    void OnEnable()
    {
        InvokeRepeating("FireShot", 1, 1);
        muzzleFlash.SetActive(true);
        // Sets a static flag on Gun that is shared by every instance; this component never resets
        // it.
        Gun.isFired = true;
    }

    void OnDisable()
    {
        muzzleFlash.SetActive(false);
        CancelInvoke("FireShot");
    }
    }
