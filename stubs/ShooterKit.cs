// Stand-in for the shooter kit the game is built on: the player's rifle (Gun), its bullets and the
// hit receivers (AS_*), with the members the scripts read. The host delivers the rifle's hits.
using UnityEngine;

public class Gun : MonoBehaviour
{
	// Set once a shot has been fired in the loaded scene.
	public static bool isFired;
	public bool Zooming;

	// A newly loaded gun has not fired.
	void Awake() { isFired = false; }
}

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;
}

public class AS_BulletHiter : MonoBehaviour
{
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

	// The kit's hit sound at the point; there is no audio output.
	public void AddAudio(Vector3 point) { }
}

public class AS_ActionCamera : MonoBehaviour
{
	public GameObject ObjectLookAtRoot;
	public GameObject ObjectLookAt;
}

public class AS_RagdollReplace : MonoBehaviour
{
	public Transform LootAtObject;
}
