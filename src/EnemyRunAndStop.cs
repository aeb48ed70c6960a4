/*
 * Drives a navmesh soldier that only turns toward the player until the shared attack flag is
 * raised. After that it sends the soldier to one of two random targets, shoots while it stands
 * there and reroutes it after each stop period. The IsFiring flag and the next timer together
 * decide when it leaves a stop.
 */
using UnityEngine;

public class EnemyRunAndStop : MonoBehaviour {
	private bool IsFiring;
	public GameObject blood;
	private NavMeshAgent agent;
	public Transform[] target;
	private RaycastHit hit;
	private float next = 0.01f;
	private float current = 10.0f;
	private float nextFire = 0.5f;
	private float currentFire = 1.5f;
	private float rotationSpeed = 8.0f;
	
	private bool isDestroy;
	
	private int targetIndex;
	private GameObject hitTarget;
	
	void Start () {
		isDestroy = false;
		// Integer Range excludes 2, so targetIndex is 0 or 1 and target needs at least two entries.
		targetIndex = Random.Range(0 , 2);
		agent = GetComponent<NavMeshAgent>();		
		hitTarget =GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {	
		if(!FPSInputController.enemiesStartAttack){
		Vector3 direction = hitTarget.transform.position - transform.position;
		transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(direction) , rotationSpeed * Time.deltaTime);
		}
		else{
		EnemiesBehaviour();
		}
	}
	
	void EnemiesBehaviour(){
		if(!isDestroy){
		agent.SetDestination(target[targetIndex].transform.position);
		if(agent.velocity.magnitude < 0.2f && IsFiring == false){
				Vector3 direction = hitTarget.transform.position - transform.position;
			transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(direction) , rotationSpeed * Time.deltaTime);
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
				// next starts at 0.01, so the first stop rerolls the target at once, while later
				// stops last about ten seconds because next is pushed current seconds ahead. On
				// the following frame IsFiring is true, so the else branch plays the run clip and
				// clears it.
				if(Time.time > next){
					IsFiring = true;	
					targetIndex = Random.Range(0,2);
					next = Time.time + current;
					animation.Play("MG_run");
				}
			
			
				if(animation["MG_OneHand_shooting_staying"].enabled == false){
					animation["MG_OneHand_shooting_staying"].speed = 1.1f;
					animation.Play("MG_OneHand_shooting_staying");
				}
			}
			else{
				animation.Play("MG_run");
				IsFiring = false;
			}
		}
	}
}
