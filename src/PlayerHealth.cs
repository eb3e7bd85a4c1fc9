/*
 * Tracks the player's health as a fraction from 1 down to 0 and shows it on a UISlider health bar.
 * When health runs out, it switches the scene to its failed state. Start must run before any
 * damage or healing arrives, because it sets health to 1 and pulls the panels, images and gun from
 * the LevelHandler object's LevelHandler component. Damage comes in through DecreasePlayerHealth,
 * such as 0.1 per enemy hit from lineHandler, and healing comes in through IncreasePlayerHealth.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{

    GameObject levelhandlerObj;
    GameObject failedPanel;
    GameObject hudPanel;
    GameObject blackImage;
    GameObject redBloddImage;
    GameObject gunVieww;
    GameObject m24_gun;
    GameObject PlayerHitImage;

    public GameObject[] firstAidBox;
    /// <summary>
    /// Limits the first-aid spawn to once per life: false from Start, set true on the first hit
    /// that leaves the player alive.
    /// </summary>
    bool isFirstAidAchieved;

    public GameObject healthBar;
    public float healthValue;
    // Use this for initialization
    void Start()
    {
        healthValue = 1;
        isFirstAidAchieved = false;
        levelhandlerObj = GameObject.Find("LevelHandler");
        failedPanel = levelhandlerObj.GetComponent<LevelHandler>().FailedPanel;
        hudPanel = levelhandlerObj.GetComponent<LevelHandler>().HudPanel;
        blackImage = levelhandlerObj.GetComponent<LevelHandler>().SpBlack;
        redBloddImage = levelhandlerObj.GetComponent<LevelHandler>().RedBlood;
        gunVieww = levelhandlerObj.GetComponent<LevelHandler>().gunView;
        m24_gun = levelhandlerObj.GetComponent<LevelHandler>().m24_gun;
        PlayerHitImage = levelhandlerObj.GetComponent<LevelHandler>().playerHitImage;
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    public void DecreasePlayerHealth(float v)
    {
        healthValue -= v;
        if (healthValue > 0)
        {
            Handheld.Vibrate();
            if (!isFirstAidAchieved)
            {
                // Random.Range with ints excludes the upper bound, so any box index can be picked;
                // the array needs at least one entry.
                firstAidBox[Random.Range(0, firstAidBox.Length)].SetActive(true);
                isFirstAidAchieved = true;
            }
            PlayerHitImage.SetActive(true);
            healthBar.GetComponent<UISlider>().sliderValue = healthValue;
        }
        else if (healthValue <= 0)
        {
          
            print("player health end");
            // Death disables the input controller on the object named "Player", swaps the HUD for
            // the failed panel and overlays, and hides the gun.
            GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
            failedPanel.SetActive(true);
            hudPanel.SetActive(false);
            blackImage.SetActive(true);
            redBloddImage.SetActive(true);
            gunVieww.SetActive(false);
            ShowIntersertialAdds();
            HidingGunMethod();
            // Sets the global listener volume, so all game audio goes silent, not just this
            // object's.
            AudioListener.volume = 0;
        }

    }

    public void IncreasePlayerHealth(float v)
    {
        healthValue += v;
        if (healthValue > 1)
        {
            // Strips the fractional part above a whole number, e.g. 0.95 + 0.2 = 1.15 gives h =
            // 0.15 and health 1.
            float h = healthValue % 1;
            healthValue -= h;
        }
        // The slider is only updated while health is positive.
        if (healthValue > 0)
        {
            healthBar.GetComponent<UISlider>().sliderValue = healthValue;
        }
    }

    void HidingGunMethod()
    {
         m24_gun.GetComponent<Gun>().Zooming = false;
         m24_gun.SetActive(false);
        
    }
    void ShowIntersertialAdds()
    {
        GameObject.FindGameObjectWithTag("ads").SendMessage("show_admob_interstitial");
    }
}
