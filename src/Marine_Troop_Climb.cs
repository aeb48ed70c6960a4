/*
 * Places a soldier at one of three random start points, then walks it through a fixed sequence
 * kept in number: reach nearUptarget, reach Uptarget, climb to height 13.6, run until world z
 * reaches -265.7, then stand facing the player and shoot. The else-if chain runs exactly one stage
 * per frame, and EnemiesBehaviour is called only from the last stage.
 */
using UnityEngine;

public class Marine_Troop_Climb : MonoBehaviour {
	
	public GameObject blood;
	private float rotationSpeed = 20.0f;
	private float moveSpeed = 6.0f ;
	public Transform nearUptarget ;
	public Transform Uptarget;
	private float number;
	
	public Transform startTarget1 ;
	public Transform startTarget2;
	public Transform startTarget3 ;
	
	private float startPoint ;
	
	private GameObject playerTarget ;
	private RaycastHit hit;
	private bool IsFiring = false;
	private float nextFire = 0.01f;
	private float currentFire = 0.9f;
	// Use this for initialization
	
	
	void Start () {
		
		playerTarget = GameObject.FindGameObjectWithTag("Player");
		
		
		number = 0;
		// The int overload of Range gives 0, 1 or 2, and all three start transforms must be
		// assigned because any one may be chosen.
		startPoint = UnityEngine.Random.Range(0 , 3);
		if(startPoint == 0){
			transform.position = startTarget1.transform.position;
		}
		
		else if(startPoint == 1){
				transform.position = startTarget2.transform.position;
			}
		
		else if(startPoint == 2){
			
			transform.position = startTarget3.transform.position;
			
		}
		
		
		
	}
	
	void Update(){
	
		if(number == 0){
			
			
			float distance = (nearUptarget.position - transform.position).magnitude;
      if (distance > 1f) {
        var targetDirection = nearUptarget.position - transform.position;
        // With rotationSpeed 20 the Slerp factor is about 0.33 at 60 fps, so the soldier turns
        // quickly while walking along its facing at 6 units per second.
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 1;
      }
    }
		else if(number ==1){
			
			float distance = (Uptarget.position  - transform.position).magnitude;
			if (distance > 1f) {
        var targetDirection = Uptarget.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
      }
      if (distance < 1f) {
        number = 2;
      }
		}
		
		else if(number == 2){
			
			if(transform.position.y <= 13.6f){
				// Climbs one unit per second along local up until its world height passes 13.6.
				transform.Translate(0 , 1*Time.deltaTime, 0)	;
				if(!animation.IsPlaying("Climbing_ladder_up")){
					animation.Play("Climbing_ladder_up");
				}
			}
			else{
				number = 3;
			}
			
		}
	
		
		else if(number == 3){
			
			if(transform.position.z < -265.7f){
				// Steps along local forward while the stop test reads world z, so this stage ends
				// only if that axis leads toward higher z.
				transform.Translate(0 , 0 , 1*Time.deltaTime);
				if(!animation.IsPlaying("Run")){
					animation["Run"].speed = 0.8f;//Setting the animation speed;
					animation.Play("Run");
				}
				
				print("Pos :" + transform.position.z);
			}else{
				number = 4;
			}
		}
		
		
		
		
		
		else if(number == 4){
			
			// This stage never advances, so every frame the soldier turns toward the player and
			// calls EnemiesBehaviour, whose cooldown allows one shot per 0.9 seconds.
			var targetDirection = playerTarget.transform.position - transform.position;
        transform.rotation = Quaternion.Slerp (
          transform.rotation,
          Quaternion.LookRotation (targetDirection),
          rotationSpeed * Time.deltaTime
        );
				animation.Play("Fire_standing");
				EnemiesBehaviour();
			
			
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
