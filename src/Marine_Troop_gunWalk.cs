/*
 * Patrols a soldier back and forth between two waypoints until the shared attack flag turns on,
 * then makes it face the player, play its shooting clip and fire every 0.9 seconds. Setting number
 * to 0 on attack leaves both patrol branches idle, and nothing in this class sets it back, so the
 * patrol does not resume.
 */
using UnityEngine;

public class Marine_Troop_gunWalk : MonoBehaviour {
	
	public GameObject blood;
	
	private float rotationSpeed = 10.0f;
	private float moveSpeed = 2.0f ;
	public Transform target1;
	public Transform target2 ;
	private float number;
	private GameObject playerTarget ;
	private RaycastHit hit;
	private bool IsFiring = false;
	private float nextFire = 0.01f;
	private float currentFire = 0.9f;
	// Use this for initialization
	void Start () {
	
		// Resets the shared static flag on start, so attacks stay off until something else raises
		// it.
		FPSInputController.enemiesStartAttack = false;
		number = 1;
		playerTarget = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(number == 1){
			float distance = (target1.position - transform.position).magnitude;
			if(distance > 1f){		
				var targetDirection = target1.position - transform.position;
				// Flattening the direction keeps the soldier upright while it walks, and with
				// moveSpeed 2 it covers about 0.033 units a frame at 60 fps.
				targetDirection.y = 0;
      			transform.rotation = Quaternion.Slerp (
          		transform.rotation,
          		Quaternion.LookRotation (targetDirection),
          		rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
		
			}
			if(distance < 1f){
				number =2;
			}
		}
		
		else if(number ==2){
			float distance = (target2.position - transform.position).magnitude;
			if(distance > 1f){		
				var targetDirection = target2.position - transform.position;
				targetDirection.y = 0;
      			transform.rotation = Quaternion.Slerp (
          		transform.rotation,
          		Quaternion.LookRotation (targetDirection),
          		rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
		
			}
			if(distance < 1f){
				number = 1;
			}
		}
	
		// This check runs after the patrol step, so on the first attack frame the soldier may
		// still take one walking step and turn toward the waypoint before turning toward the
		// player.
		if(FPSInputController.enemiesStartAttack == true){
				
				 var targetDirection = playerTarget.transform.position - transform.position;
        		transform.rotation = Quaternion.Slerp (
          		transform.rotation,
          		Quaternion.LookRotation (targetDirection),
          		rotationSpeed * Time.deltaTime
        );
			
				EnemiesBehaviour();
				gameObject.animation.Play("MG_OneHand_shooting_staying");
				number = 0;
		}
}
	
	void EnemiesBehaviour(){
	
		if(IsFiring == false){
		if(Time.time > nextFire){
				nextFire = Time.time + currentFire;
				Vector3 shotOrigin = gameObject.transform.position;
				if(Physics.Raycast(shotOrigin , gameObject.transform.forward , out hit , Mathf.Infinity)){
					if(hit.transform.tag == "Player"){
						Instantiate(blood , new Vector3(0.5f ,0.5f , 0) , Quaternion.identity);
						FPSInputController.health -= 1.0f;
					}
				}
				Debug.DrawLine(shotOrigin , hit.point ,Color.red);
			}
		}
	}
		
}
