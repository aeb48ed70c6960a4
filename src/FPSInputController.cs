/*
 * Sits on the player and keeps the state that the soldiers and hit scripts share: the player's
 * health, the score and the attack flag, which the player's first shot raises.
 */
using UnityEngine;

public class FPSInputController : MonoBehaviour {
	public static float health = 100;
	public static int score;
	public static bool enemiesStartAttack;

	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown("Fire1"))
			enemiesStartAttack = true;
	}
}
