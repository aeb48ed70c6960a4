/*
 * Moves an object along a two-waypoint route tracked by a numeric state. It heads for target1,
 * switches to target2 once within 1 unit, and destroys itself within 1 unit of target2.
 */
using UnityEngine;

public class HeliCopterMovement : MonoBehaviour {
    /// <summary>
    /// Route state: 1 means heading to target1, 2 means heading to target2, and 3 is set after
    /// Destroy, where no branch runs.
    /// </summary>
    private float number;

    public Transform target1;
    public Transform target2;

    private float rotationSpeed = 0.5f;

    public float moveSpeed = 1;
    
    void Start()
    {
        number = 1;
    }
    
    void Update()
    {
        if(number==1)
        {
            float distance = (target1.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target1.position - transform.position;
                // LookAt snaps the object straight at target1, so on this leg the Slerp starts
                // already aligned. On the second leg turning is gradual at 0.5 × deltaTime, about
                // 1% of the remaining angle per frame at 50 fps.
                transform.LookAt(target1);
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
            if (distance < 1) number = 2;
            
        
        }
        
        else if(number==2)
        {
            float distance = (target2.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target2.position - transform.position;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }

            if (distance < 1)
            {
                Destroy(gameObject);
                number = 3;
            }
        }

       
    }
}
