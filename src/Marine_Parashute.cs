/*
 * Drives a parachuting enemy. Each frame it turns toward the object tagged Player and glides
 * straight toward target1. Within 35 units it plays Fire_standing and fires on a cooldown. Each
 * shot that hits the player spawns the blood prefab and takes one point from
 * FPSInputController.health. Touching Ground or Water removes its Rigidbody.
 */
using UnityEngine;

public class Marine_Parashute : MonoBehaviour {
    public GameObject target1;
    public GameObject blood;

    public float rotationSpeed = 3;
    public float moveSpeed = 3;

    private GameObject target;

    float nextFire = 0.01F;
    private RaycastHit hit;
    /// <summary>
    /// Seconds between shots; nextFire holds the earliest Time.time at which the next shot may go
    /// off.
    /// </summary>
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
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);

        if (distance > 0)
        {
            // MoveTowards never overshoots, so with moveSpeed 3 at 0.02 s per frame it advances
            // 0.06 units and finally lands exactly on target1, where distance becomes 0.
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, moveSpeed * Time.deltaTime);
        }

        if (distance <= 35)
        {
            GetComponent<Animation>().Play("Fire_standing");
            EnemiesBehaviour();
        }

        // At distance 0, this block and the one above both call EnemiesBehaviour in the same
        // frame, but the first call moves nextFire ahead, so only one shot counts.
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
            // Example: a shot at Time.time 5.0 sets nextFire to 6.2, so the next shot needs
            // Time.time above 6.2.
            nextFire = Time.time + currentFire;

            Vector3 shotOrigin = gameObject.transform.position;

            if (Physics.Raycast(shotOrigin, gameObject.transform.forward, out hit, Mathf.Infinity))
            {
                if (hit.transform.tag == "Player")
                {
                    Instantiate(blood,new Vector3(0.5f, 0.5f, 0), Quaternion.identity);
                    FPSInputController.health--;
                }
            }

            Debug.DrawLine(shotOrigin, hit.point, Color.red);
        }
    }
}
