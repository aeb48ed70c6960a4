/*
 * Walks a soldier through twelve inspector waypoints in a fixed order, target and then target1 to
 * target11, and once it is within a unit of the last one turns it toward playerTarget and shoots.
 * The number field holds the index of the current leg, and each leg rotates toward its waypoint,
 * steps along the new facing and advances the index on arrival. Shots go through EnemiesBehaviour,
 * which limits them to one every 0.9 seconds and costs the player one health point for each hit.
 */
using UnityEngine;

public class Marine_Troop_gunStrairs : MonoBehaviour {
	
	private float rotationSpeed = 10.0f;
	private float moveSpeed = 3.0f ;
	public Transform target ;
	
	public Transform target1;
	public Transform target2 ;
	public Transform target3 ;
	public Transform target4 ;
	public Transform target5 ;
	public Transform target6;
	public Transform target7 ;
	public Transform target8;
	public Transform target9 ;
	public Transform target10 ;
	public Transform target11;
	
	
	public Transform playerTarget ;
	
	private RaycastHit hit;
	private bool IsFiring = false;
	private float nextFire = 0.01f;
	private float currentFire = 0.9f;
	/// <summary>
	/// 0 means target and 1 to 11 mean target1 to target11; 11 is the final leg and is never left.
	/// </summary>
	private float number;
	
	// Use this for initialization
	void Start () {
		number = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		// This leg uses a two-unit arrival radius and is a separate if, so the frame that reaches
		// it already runs the target1 leg as well.
		if(number == 0){
			float distance = (target.position - transform.position).magnitude;
      if (distance > 2f) {
        // The direction keeps its height difference, so LookRotation tilts the soldier and
        // stepping along forward carries it up or down the stairs.
        var targetDirection = target.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        // At 3 units per second a 60 fps frame moves about 0.05 units, and because the facing is
        // still turning, the path bends toward the waypoint rather than running straight.
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 2f) {
        number = 1;
      }
    }
		
		
		// From here on the legs are chained with else-if, so at most one of them runs per frame.
		if(number == 1){
			float distance = (target1.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target1.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }	
		// Arrival is strictly under one unit; at exactly one the soldier neither moves nor
		// advances.
		if (distance < 1f) {
        number = 2;
      }
		}
		
		
		else if(number ==2){
			
			float distance = (target2.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target2.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 3;
      }
		}
		
		else if(number == 3){
			float distance = (target3.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target3.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      // Every leg repeats the same steps with the next transform, so the route is defined only by
      // which transforms are assigned to these fields.
      if (distance < 1f) {
        number = 4;
      }
		}
		
		
		else if(number ==4){
			
			float distance = (target4.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target4.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 5;
      }
		}
		
		else if(number == 5){
		
		float distance = (target5.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target5.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 6;
      }
		}
		else if(number == 6){
			
			float distance = (target6.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target6.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 7;
      }
		}
		
		
		else if(number == 7){
			float distance = (target7.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target7.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 8;
      }
		}
		
		else if(number == 8){
			float distance = (target8.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target8.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 9;
      }
		}
		
		
		else if(number == 9){
			float distance = (target9.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target9.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 10;
      }
		}
		else if(number == 10){
			float distance = (target10.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target10.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 11;
      }
		}
		
		else if(number ==11){
			
			// On the final leg the soldier walks to target11 like the others but does not advance
			// past it.
			float distance = (target11.position - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = target11.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
				
        // playerTarget is an inspector field here rather than a tag lookup, so it must be assigned
        // before this leg ends.
        var targetDirection = playerTarget.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
				
				// This call runs every frame while parked, and EnemiesBehaviour's cooldown decides
				// whether a shot actually goes off.
				EnemiesBehaviour();
				
				gameObject.animation.Play("MG_OneHand_shooting_staying");
				
				// Reassigning 11 keeps the soldier on this leg; while within one unit it only
				// turns and shoots, and if it ends up farther away it walks back first.
				number = 11;
				
        
      }
		}
		
	}
	
	/// <summary>
	/// nextFire starts at 0.01, so the first call fires at once, and a shot at time 40.0 blocks the
	/// next until after 40.9.
	/// </summary>
	void EnemiesBehaviour(){
	
		if(IsFiring == false){
		if(Time.time > nextFire){
				nextFire = Time.time + currentFire;
				// The ray leaves from the soldier's pivot along its facing, and health drops only
				// when it strikes the player; this soldier spawns no blood effect.
				Vector3 shotOrigin = gameObject.transform.position;
				if(Physics.Raycast(shotOrigin , gameObject.transform.forward , out hit , Mathf.Infinity)){
					if(hit.transform.tag == "Player"){
						FPSInputController.health -= 1.0f;
					}
				}
				Debug.DrawLine(shotOrigin , hit.point ,Color.red);
			}
		}
	}
		
}
