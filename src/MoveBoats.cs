/*
 * Sails an object around a closed loop of four waypoints. Each frame it turns toward the current
 * target on the horizontal plane and moves along its forward axis. Within 1 unit the state
 * advances, and target4 wraps back to target1, so the patrol never ends.
 */
using UnityEngine;

public class MoveBoats : MonoBehaviour {
    /// <summary>
    /// Current leg, 1 to 4, naming the target the boat steers for.
    /// </summary>
    private float number;

    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;

    /// <summary>
    /// The turn blend per frame is 10 × deltaTime, 0.2 at 50 fps. Slerp clamps factors above 1, so
    /// below 10 fps the boat snaps straight to its heading.
    /// </summary>
    private float rotationSpeed = 10;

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
                // Zeroing y keeps the look rotation level, so the boat yaws without pitching
                // toward a higher or lower waypoint. Arrival is still measured by full 3D
                // distance.
                direction.y = 0;
                transform.LookAt(transform.position + direction);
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
                direction.y = 0;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
            if (distance < 1) number = 3;
        }

        else if (number == 3)
        {
            float distance = (target3.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target3.position - transform.position;
                direction.y = 0;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
            if (distance < 1) number = 4;
        }

        else if (number == 4)
        {
            float distance = (target4.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target4.position - transform.position;
                direction.y = 0;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
            // Arriving at target4 resets to leg 1 and restarts the loop.
            if (distance < 1) number = 1;
        }
    }
}
