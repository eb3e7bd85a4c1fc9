/*
 * Holds hit points for the rescue character. Both ApplyDamage overloads subtract only while hp is
 * above zero, so Dead runs only once. The three-argument form also drains the scene's health bar
 * by 0.5 per hit. Dead hides the HealthBarParent child, sets isDead on the Animator, untags the
 * object and halts its NavMeshAgent.
 */
using UnityEngine;

public class HeathRescuePerson : MonoBehaviour {
	public int hp = 100;
	public GameObject[] deadbody;
	public AudioClip[] hitsound;
	public GameObject healthBar;

	Vector3 velositydamage;
	
	GameObject levelHandler;
	private Score scoreObj;
	private Animator anim;
	private AS_ActionCamera actioncam;
	private AS_RagdollReplace ragdollReplace;
	// Use this for initialization
	void Start () 
	{
		levelHandler = GameObject.Find("LevelHandler");
		scoreObj = levelHandler.GetComponent<Score>();
		anim = GetComponent<Animator>();
	}
	public void ApplyDamage(int damage,Vector3 velosity)
	{
		if(hp > 0)
		{
			// Example: hp 100 and damage 40 leave 60, so Dead is not called.
			hp -= damage;
			velositydamage = velosity;
			if(hp <= 0)
			{
				// Random.Range with ints excludes the upper bound, so the index lies in [0,
				// deadbody.Length).
				Dead(Random.Range(0, deadbody.Length));
			}
		}
		else
			return;
	}
	
	public void ApplyDamage(int damage,Vector3 velosity,int deadIndex)
	{
		if(hp > 0)
		{
			hp -= damage;
			velositydamage = velosity;
			// The bar drains 0.5 per hit that lands, the killing hit included. With hp 100, a second
			// hit of 60 takes it to zero.
			{
				// The bar component is chosen by scene name. healthBar must carry HealthBarRescue4
				// in GamePlayRegion04, HealthBarRescue3 in DesertScene and HealthBarRescue in
				// every other scene.
				if(Application.loadedLevelName=="GamePlayRegion04")
				{
					healthBar.GetComponent<HealthBarRescue4>().DecreaseRescuePersonHealth(0.5f);
				}
				else if(Application.loadedLevelName=="DesertScene")
				{
					healthBar.GetComponent<HealthBarRescue3>().DecreaseRescuePersonHealth(0.5f);
				}
				else{
				healthBar.GetComponent<HealthBarRescue>().DecreaseRescuePersonHealth(0.5f);
					}
			}
			if(hp <= 0)
			{
				Dead(deadIndex);
			}
		}
		else
			return;
	}
	public void Dead(int index)
	{
		
		Transform healthBarObj;
		healthBarObj=transform.FindChild("HealthBarParent");
		healthBarObj.gameObject.SetActive(false);
		anim.SetBool("isDead",true);
		tag="Untagged";
		GetComponent<NavMeshAgent>().speed=0;
		
		GetComponent<NavMeshAgent>().Stop(true);
	}
	/// <summary>
	/// Copies position and rotation from src onto dst. It then recurses into each child of dst that
	/// has a same-named direct child under src; children without a match are left as they are.
	/// </summary>
	public void CopyTransformsRecurse(Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		
		if (actioncam && actioncam.ObjectLookAtRoot == gameObject && ragdollReplace != null) {
			//try to get the custom head bone...
			actioncam.ObjectLookAt = ragdollReplace.LootAtObject.gameObject;
		
			if (ragdollReplace.rigidbody) ragdollReplace.rigidbody.AddForce(velositydamage, ForceMode.Impulse);
		}
		
		
		
		foreach(Transform child in dst.transform)
		{
			Transform curSrc = src.Find(child.name);
			if(curSrc)
			{
				CopyTransformsRecurse(curSrc, child.gameObject);
			}
		}
	}
}
