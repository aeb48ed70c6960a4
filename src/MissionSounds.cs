/*
 * When the Music setting is 0, plays the AudioSource's own clip on start. For missions 1 to 4 it
 * also layers one of three helicopter clips picked at random.
 */
using UnityEngine;

public class MissionSounds : MonoBehaviour {

    public AudioClip helicopter01;
    public AudioClip helicopter02;
    public AudioClip helicopter03;

    void Start ()
    {
        // The integer overload excludes the maximum, so this yields 0, 1 or 2, one per clip.
        int helicopterspawn = Random.Range(0, 3);

        // GetInt returns 0 for an unset key, so sound plays until a nonzero value is stored.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GetComponent<AudioSource>().Play();

            if (PlayerPrefs.GetInt("SelectMission") == 1 || PlayerPrefs.GetInt("SelectMission") == 2 || PlayerPrefs.GetInt("SelectMission") == 3 || PlayerPrefs.GetInt("SelectMission") == 4)
            {
                if (helicopterspawn == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(helicopter01);
                }

                if (helicopterspawn == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(helicopter02);
                }

                if (helicopterspawn == 2)
                {
                    GetComponent<AudioSource>().PlayOneShot(helicopter03);
                }
            }
        }
    }
 
	void Update ()
    {
	}
}
