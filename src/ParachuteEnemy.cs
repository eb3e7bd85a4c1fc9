/*
 * Drives a parachuting enemy that drops toward one randomly chosen landing area while turning to
 * face the object tagged "Rescue". Start picks both targets and sets up the NavMeshAgent. Update
 * then moves and rotates the enemy each frame, plays the firing animation near the ground, and on
 * arrival removes the Rigidbody and children and enables firing. A Ground or Water collision
 * strips the Rigidbody and children the same way.
 */
using UnityEngine;

public class ParachuteEnemy : MonoBehaviour {

    public float rotationSpeed = 3.0F;
    public float moveSpeed = 3.0F;
    public GameObject[] landing_Targets;
    public GameObject landing_Target;
    GameObject target;
    RaycastHit hit;
    private bool OnEarth= false;
    private bool IsFiring = false;
    GameObject[] standingPostions;
    public GameObject soldier;
    NavMeshAgent agent;
    Animator anim;
	void Start () {
        target = GameObject.FindGameObjectWithTag("Rescue");
        landing_Targets = GameObject.FindGameObjectsWithTag("landing_area");
        // The integer Random.Range excludes its upper bound, so the index stays within
        // 0..Length-1; with no "landing_area" objects the array is empty and indexing it throws.
        landing_Target = landing_Targets[Random.Range(0, landing_Targets.Length)];
        isChange = true;
        isGameStart = false;
        // Invoke calls GameStarterMethod by name after 2 seconds.
        Invoke("GameStarterMethod", 2f);
        agent = GetComponent<NavMeshAgent>();
        agent.speed = 4.5f;
    }
 
    float nextFire = 0.01f;
    float currentFire = 1.2f;
    void Update ()
    {
        float distLanding = (landing_Target.transform.position - transform.position).magnitude;
        //Look at the target dynamically
        Vector3 direction = target.transform.position - transform.position;
        // The fraction rotationSpeed * deltaTime eases the turn, e.g. 3 * 0.016 ≈ 0.048 of the
        // remaining angle per frame at 60 fps.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);

        //Move toward the landing target
        if(distLanding >0)
        transform.position = Vector3.MoveTowards(transform.position, landing_Target.transform.position, moveSpeed * Time.deltaTime);

        if (distLanding <= 35)
        {
            soldier.animation.Play("Fire_standing");
        }
        // MoveTowards lands exactly on the target, so the distance reaches 0 on arrival; a
        // magnitude is never negative.
        if (distLanding <= 0)
        {
            soldier.animation.Play("Fire_standing");
            // OnEarth makes this landing teardown run once, although Update keeps arriving here
            // every frame.
            if (!OnEarth)
            {
               OnEarth = true;
               GameObject.DestroyObject(rigidbody);
               int x = transform.childCount;
               for (int i = x - 1; i > 0; i--)
               {
                   if (transform.GetChild(x - 1).gameObject != null)
                   {
                       GameObject.Destroy(transform.GetChild(2).gameObject, 0.5f);
                   }
               }
               firePoint.GetComponent<lineHandler>().enabled = true;
            }
        }
    }

	void OnCollisionEnter(Collision collision){
        // Collisions with any other tag are ignored.
        if (collision.collider.tag == "Ground" || collision.collider.tag == "Water")
        {
            GameObject.DestroyObject(rigidbody);
            int x = transform.childCount;
            for (int i = x - 1; i > 0; i--)
            {
                if (transform.GetChild(x - 1).gameObject != null)
                {
                    GameObject.Destroy(transform.GetChild(2).gameObject, 0.5f);
                }
            }

        }

		
	}

	int assignPos; 
	bool isChange; 
    bool isGameStart = false;
	void GameStarterMethod(){
		isGameStart = true;
        
	}
    public GameObject firePoint;
}
