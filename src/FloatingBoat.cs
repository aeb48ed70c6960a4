/*
 * Slides the boat toward its current target without ever turning, switching target once within
 * 0.1 units and logging the distance every frame.
 */
using UnityEngine;

public class FloatingBoat : MonoBehaviour {
	private float moveSpeed = 1.0f;
	
	public Transform target1;
	
	public Transform target2;
	
	private float number ;

	
	// Update is called once per frame
	void Update () {
	
	if(number == 0){
			float distanceUp = (target1.position - transform.position).magnitude;
			if(distanceUp > 0.1f){
        			// At 1 unit per second and 60 fps a step is about 0.017, small enough to land
        			// inside the 0.1 radius.
        			transform.position += (target1.position - transform.position).normalized * moveSpeed * Time.deltaTime;
      			}if(distanceUp < 0.1f){
				number = 1;
			}print("disTance Up:" + distanceUp);
		
		}
	
		if(number == 1){
			float distanceDown = (target2 .position - transform.position).magnitude;
			if(distanceDown > 0.1f){
        			transform.position += (target2.position - transform.position).normalized * moveSpeed * Time.deltaTime;
      			}if(distanceDown < 0.1f){
				number = 0;
			}print("disTance Down Ward :" + distanceDown);
		
		}
	
	}
}
