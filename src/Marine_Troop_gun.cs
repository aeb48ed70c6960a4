/*
 * Keeps a standing machine gunner turned toward the player on the horizontal plane. Once the
 * shared attack flag is set, it plays its shooting clip and fires every 1.2 seconds, taking one
 * health point for each shot whose ray strikes the player.
 */
using UnityEngine;

public class Marine_Troop_gun : MonoBehaviour {
	
	public GameObject blood;
	
	private GameObject target;
	public float rotationSpeed = 3.0f;

	private RaycastHit hit;
	
	//For Enemies Fire.
	private float nextFire = 0.01f;
	private float currentFire = 1.2f;
	// Use this for initialization
	void Start () {
		
		target =GameObject.FindGameObjectWithTag ("Player");		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 direction = target.transform.position - transform.position;
		// Zeroing y keeps the soldier upright however high the player stands.
		direction.y = 0;
		transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(direction) , rotationSpeed * Time.deltaTime);
		
		
		
		if(FPSInputController.enemiesStartAttack == true){
			EnemiesBehaviour();
			gameObject.animation.Play("MG_TwoHhands_shooting_staying");
		}
	}
	
	void EnemiesBehaviour(){
		
		// The first shot comes as soon as attacking starts, since nextFire begins at 0.01, and
		// health drops only when the ray strikes the player.
		if(Time.time > nextFire){
			nextFire = Time.time + currentFire;
			Vector3 shotOrigin = new Vector3(gameObject.transform.position.x ,1.8f , gameObject.transform.position.z);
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
