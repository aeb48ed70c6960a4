// Stand-in for the FPS kit's hit receiver: the base for the game's Hit_* scripts.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;
	public AudioClip HitSound;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}

	/// <summary>Plays the impact clip at the point.</summary>
	public void AddAudio(Vector3 point) => AudioSource.PlayClipAtPoint(HitSound, point);
}
