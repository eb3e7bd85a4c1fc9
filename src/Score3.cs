using UnityEngine;

/// <summary>
/// Win and loss checks for the DesertScene levels 11 to 15; HealthBarRescue3 and RescueAI3 report
/// here.
/// </summary>
public class Score3 : ScoreLevel12 {
}
