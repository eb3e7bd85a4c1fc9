using UnityEngine;

/// <summary>
/// Win and loss checks for the GamePlayRegion04 levels 16 to 20; HealthBarRescue4 and RescueAI4
/// report here.
/// </summary>
public class Score4 : ScoreLevel12 {
}
