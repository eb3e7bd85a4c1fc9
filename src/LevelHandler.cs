using UnityEngine;

public class LevelHandler : MonoBehaviour
{
    public GameObject Player;
    /// <summary>
    /// Never assigned here; Unity fills these serialized fields from the scene.
    /// </summary>
    public GameObject fpsMain, HudPanel, PauseGamePanel, MissionCompletePanel,FailedPanel,gunView,m24_gun,RadarCam,
    SpBlack,RedBlood,playerHitImage;
    void Awake()
    {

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
