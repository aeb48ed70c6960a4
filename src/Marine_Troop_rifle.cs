/*
 * Turns a rifleman toward the player, pitch included. Once the shared attack flag is set, it plays
 * its firing clip and shoots every 0.9 seconds for four health points per hit.
 */
using UnityEngine;

public class Marine_Troop_rifle : MonoBehaviour {
	public GameObject blood;
	
	private GameObject target;
	
	public float rotationSpeed = 3.0f;

	private RaycastHit hit;
	
	//For Enemies Fire.
	private float nextFire = 0.01f;
	private float currentFire = 0.9f;
	
	// Use this for initialization
	void Start () {
		
		target =GameObject.FindGameObjectWithTag ("Player");		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 direction = target.transform.position - transform.position;
		transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(direction) , rotationSpeed * Time.deltaTime);
		
		
		
		if(FPSInputController.enemiesStartAttack == true){
			EnemiesBehaviour();
			animation.Play("Fire_standing");
		}
	}
	
	void EnemiesBehaviour(){
		
		if(Time.time > nextFire){
			// A shot at time 20.0 sets nextFire to 20.9, so the next one comes on the first frame
			// after that, about 4.4 health points per second while every shot hits.
			nextFire = Time.time + currentFire;
			Vector3 shotOrigin = new Vector3(gameObject.transform.position.x ,1.8f , gameObject.transform.position.z);
			if(Physics.Raycast(shotOrigin , gameObject.transform.forward , out hit , Mathf.Infinity)){
				if(hit.transform.tag == "Player"){
					Instantiate(blood , new Vector3(0.5f ,0.5f , 0) , Quaternion.identity);
					FPSInputController.health -= 4.0f;
				}
			}
			Debug.DrawLine(shotOrigin , hit.point ,Color.red);
		}
	}
}
