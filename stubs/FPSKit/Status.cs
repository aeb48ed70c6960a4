// Stand-in for the FPS kit's hit points: damage takes them, and the object is destroyed when none are left.
using UnityEngine;

public class Status : MonoBehaviour
{
	public float HP = 100;

	public void ApplyDamage(float damage, Vector3 force, int part)
	{
		HP -= damage;
		if (HP <= 0)
			Destroy(gameObject);
	}
}
