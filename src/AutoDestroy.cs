/*
 * Counts time down; below zero, plays its clip when Music is 0 and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class AutoDestroy : MonoBehaviour {

	public float time;

	public void  Update (){
		time -= Time.deltaTime;

		if (time < 0)
		{
			if(PlayerPrefs.GetInt("Music")==0)
				AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			Destroy(this.gameObject);
		}
	}
}
