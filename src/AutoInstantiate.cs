/*
 * Spawns Water here every period seconds, playing audio when Music is 0.
 */
using UnityEngine;

[System.Serializable]
public class AutoInstantiate : MonoBehaviour {

	public float time;
	float period;
	public GameObject Water;
	public void Start () {
		period = time;
	}
	public void Update () {
		time -= Time.deltaTime;
		
		if (time < 0)
		{
			// Adding period keeps the overshoot, so spawns stay on schedule.
			time += period;
			Instantiate(Water,this.gameObject.transform.position,Quaternion.identity);
			if(PlayerPrefs.GetInt("Music")==0)
				audio.Play();
		}
	}
}
