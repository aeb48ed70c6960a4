/*
 * Steers a descending enemy that keeps turning toward the Player-tagged object while moving
 * straight to target1. Once within 35 units it plays Fire_standing and fires every 1.2 seconds.
 * Each shot draws a debug line and, when it hits the player, lowers FPSInputController.health by
 * one; no blood prefab is spawned. Hitting a Ground or Water collider deletes its Rigidbody, so
 * physics no longer moves it.
 */
using UnityEngine;

public class MenuMarine_Parashute : MonoBehaviour {
    public GameObject target1;
    public float rotationSpeed = 3;
    public float moveSpeed = 3;

    private GameObject target;

    /// <summary>
    /// Initial earliest fire time; any Time.time beyond 0.01 s already allows the first shot.
    /// </summary>
    float nextFire = 0.01F;
    private RaycastHit hit;
    float currentFire = 1.2F;
    
    private bool OnEarth;
    private bool IsFiring;
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
    }
    
    void Update()
    {
        float distance = (target1.transform.position - transform.position).magnitude;
        
        Vector3 direction = target.transform.position - transform.position;
        // The blend factor is rotationSpeed × deltaTime, so at 3 and 0.02 s each frame closes 6%
        // of the angle left to the player.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
        
        if (distance > 0)
        {
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, moveSpeed * Time.deltaTime);
        }
        
        if (distance <= 35)
        {
            GetComponent<Animation>().Play("Fire_standing");
            EnemiesBehaviour();
        }
        
        // Reaching target1 exactly triggers a second EnemiesBehaviour call this frame, which the
        // cooldown rejects because nextFire was just advanced. OnEarth makes the Rigidbody removal
        // here run only once.
        if (distance <= 0)
        {
            GetComponent<Animation>().Play("Fire_standing");
            EnemiesBehaviour();
            
            if (OnEarth == false)
            {
                OnEarth = true;
                
                Destroy(gameObject.GetComponent<Rigidbody>());
                
                int childs = transform.childCount;
                for (int i = childs - 1; i > 0; i--)
                {
                    GameObject child = this.transform.GetChild(childs - 1).gameObject;
                    
                    if (child != null)
                        Destroy(child, 0.5F);
                }
            }
        }
    }
    
    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag == "Ground" || collision.collider.tag == "Water")
        {
            Destroy(gameObject.GetComponent<Rigidbody>());
            
            int childs = transform.childCount;
            for (int i = childs - 1; i > 0; i--)
            {
                GameObject child = this.transform.GetChild(childs - 1).gameObject;
                
                if (child != null)
                    Destroy(child, 0.5F);
            }
        }
    }
    
    void EnemiesBehaviour()
    {
        if (!IsFiring && Time.time > nextFire)
        {
            nextFire = Time.time + currentFire;
            
            Vector3 shotOrigin = gameObject.transform.position;
            
            // The ray starts at the marine's own position and runs along its forward axis with no
            // length limit.
            if (Physics.Raycast(shotOrigin, gameObject.transform.forward, out hit, Mathf.Infinity))
            {
                if (hit.transform.tag == "Player")
                {
                    FPSInputController.health--;
                }
            }
            
            Debug.DrawLine(shotOrigin, hit.point, Color.red);
        }
    }
}
