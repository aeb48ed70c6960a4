/*
 * Requests the banner ad only once per app run, because a static flag shared by all instances
 * blocks later Start calls.
 */
using UnityEngine;

public class Calling_Banner : MonoBehaviour {

    private GoogleMobileAdsImplementation ads;
    private static bool requested = false;

    // Use this for initialization
    void Start ()
    {
        if (!requested)
        {
            requested = true;
            // Needs an object tagged "ads" with GoogleMobileAdsImplementation at first Start.
            ads = GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>();
            ads.SendMessage("show_admob_banner");
        }
    }

    // Update is called once per frame
    void Update () {

    }
}
