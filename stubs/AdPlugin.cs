// Stand-in for the ad plug-in: the object tagged "ads" answers show_admob_interstitial. No ad
// service is reached; the interstitial is printed.
using UnityEngine;

public class AdPlugin : MonoBehaviour
{
	void show_admob_interstitial() { print("[ad] interstitial shown"); }
}
