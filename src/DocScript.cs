using UnityEngine;

public class DocScript : MonoBehaviour
{
    bool isReach;
    // Use this for initialization
    void Start ()
    {
        isReach = false;
    }
    
    // Update is called once per frame
    void Update ()
    {
        if(Gun.isFired && !isReach)
        {
            // Queued again each frame until the earliest call, two seconds after firing, destroys
            // this.
            Invoke("ReachedMethod", 2.0f);
            // Drifts backward one unit per second.
            transform.Translate (-Vector3.forward * Time.deltaTime); 
        }
    }
    void ReachedMethod()
    {
        isReach = true;
        Destroy (gameObject);
    }
}
