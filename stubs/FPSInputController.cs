// Stand-in for FPSInputController from Unity's standard assets: the player's movement input, which
// the scripts only switch on and off. There is no input device here.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}
