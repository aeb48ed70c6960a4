using UnityEngine;

public class Hit_Head : AS_BulletHiter
{


public override void OnHit(RaycastHit hit, AS_Bullet bullet)
{

// Make object react as it received forces

if (RootObject.GetComponent<Status>())
{
// make damage
RootObject.GetComponent<Status>().ApplyDamage(
10000,
// simulate forces
bullet.transform.forward * Random.Range(0, 20), 2
);
}

AddAudio(hit.point);
base.OnHit(hit, bullet);
}
}
