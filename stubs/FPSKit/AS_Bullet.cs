// Stand-in for the FPS kit's bullet: on its first frame it casts a ray from its position along its
// forward, hands the hit to every AS_BulletHiter of the object struck, and removes itself.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	void Update()
	{
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity))
			foreach (var hiter in hit.collider.gameObject.GetComponents<AS_BulletHiter>())
				hiter.OnHit(hit, this);
		Destroy(gameObject);
	}
}
