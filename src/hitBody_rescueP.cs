/*
 * Passes bullet damage, forward force and a random dead index of 0 or 1 to any HeathRescuePerson
 * here, then plays hit audio and runs the base handling.
 */
using UnityEngine;

public class hitBody_rescueP : AS_BulletHiter {
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		
		if(gameObject.GetComponent<HeathRescuePerson>())
		{
			gameObject.GetComponent<HeathRescuePerson>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce,Random.Range(0,2));
		}	
		
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
	}
}
