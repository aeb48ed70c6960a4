/*
 * Steers a boat toward the object tagged playerposition at 5 units per second and stops moving
 * once within 60 units, logging the distance every frame.
 */
using UnityEngine;

public class MoveSingleBoat : MonoBehaviour {
	private float rotationSpeed = 10.0f;
	private float moveSpeed = 5.0f ;
	private GameObject target;
	private float number;
	
	// Use this for initialization
	void Start () {
	
		target = GameObject.FindGameObjectWithTag("playerposition");
	}
	
	// Update is called once per frame
	void Update () {
		float distance = (target.transform.position - transform.position).magnitude;
		
		if(distance > 60f){		
			var targetDirection = target.transform.position - transform.position;
			targetDirection.y = 0;
			// LookAt turns the boat level toward the target, so the Slerp below starts on the
			// flattened heading and the boat neither pitches nor rises or sinks.
			transform.LookAt(transform.position + targetDirection);
			transform.rotation = Quaternion.Slerp (
          	transform.rotation,
          	Quaternion.LookRotation (targetDirection),
          	rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
		
			}
		
		if(distance < 60f){
			}
		
		print("Distance :" + distance);
	
	}
}
