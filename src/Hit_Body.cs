/*
 * Turns a bullet hit on a recognised enemy body into a delayed kill. OnHit compares the hit
 * collider's GameObject name against a fixed set of enemy names. On the first match it plays a
 * death sound, switches off that enemy's movement scripts, plays a death animation and starts the
 * Kill coroutine, which adds a point to the shared score and destroys the enemy three seconds
 * later. Every branch tests and sets the same isDestroyed flag, so one Hit_Body instance carries
 * out at most one kill. Impact audio and base hit handling then run for every hit, matched or not.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Is an AS_BulletHiter and overrides its OnHit, calling the base version at the end so the shared
/// hit handling still runs.
/// </summary>
public class Hit_Body : AS_BulletHiter
{

/// <summary>
/// Clip passed to PlayOneShot by deathSound; being public, it is set in the Inspector.
/// </summary>
public AudioClip enemyDeathSound;
/// <summary>
/// Set by whichever name branch matches first and never cleared here. After one kill, every branch
/// fails its test, so this instance only plays impact audio and forwards to the base handler.
/// Within one call it also stops later branches from running once an earlier one has matched.
/// </summary>
private bool isDestroyed;

/// <summary>
/// The branches are plain ifs rather than else-ifs; the isDestroyed test is what keeps a single
/// call from running two kill paths.
/// </summary>
public override void OnHit(RaycastHit hit, AS_Bullet bullet)
{
// Names ending in (Clone) match objects made by Instantiate, which appends that suffix. The match
// is exact and case-sensitive, so any other name falls through to the impact-only path.
if(hit.collider.gameObject.name=="Marine_Troo_RunM1_1(Clone)" && !isDestroyed )
{
// The flag is set before any other step, so even if a later step throws, this instance will not
// try to kill again.
isDestroyed=true;
deathSound();
// Both the run script and the NavMeshAgent are switched off so the body stops steering and moving
// while the death animation plays. If either component is missing, setting enabled on it throws.
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
// Speed 1 plays the clip at its authored rate; setting it before Play means the clip starts at
// that rate.
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

// The coroutine is started by name, so Kill must keep that exact name and take one argument.
// StopCoroutine("Kill") is the matching way to cancel it.
StartCoroutine("Kill",hit.collider.gameObject);

}

// Same kill path as the branch above for the next run variant; only the matched name differs.
if(hit.collider.gameObject.name=="Marine_Troo_RunM1_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM1_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM2_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM2_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM2_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM3_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM3_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM3_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}
if(hit.collider.gameObject.name=="Marine_Troo_RunM4_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM4_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troo_RunM4_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.animation["MG_Die_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}



// Parachuting enemies take a different path: their descent script is switched off and physics
// takes over so the body drops.
if(hit.collider.gameObject.name=="Marine_ParaM1_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
// The Rigidbody is added at kill time, so the enemy only falls under physics once shot. The
// rigidbody accessor on the next lines reads this new component.
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
// Frozen rotation keeps physics from tipping the body over as it falls, leaving orientation to the
// animation.
hit.collider.gameObject.rigidbody.freezeRotation=true;
// Speed 0.5 plays the clip at half rate, so a clip of length L takes 2L seconds. Kill still
// destroys the object after 3 seconds whatever L is.
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM1_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

// The M2 to M4 parachute variants repeat the same sequence, with two numbered names per group
// instead of the three used by the run groups.
if(hit.collider.gameObject.name=="Marine_ParaM2_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM2_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM3_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM3_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM4_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_ParaM4_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled=false;
hit.collider.gameObject.AddComponent<Rigidbody>();
hit.collider.gameObject.rigidbody.useGravity=true;
hit.collider.gameObject.rigidbody.freezeRotation=true;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");
StartCoroutine("Kill",hit.collider.gameObject);
}

// This name has no (Clone) suffix, so it matches an enemy placed directly in the scene rather than
// one spawned at runtime. The spawned version is handled further down.
if(hit.collider.gameObject.name=="Marine_Troop_gun" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
// No speed is set here, so the clip plays at whatever speed its state already has.
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troop_rifle" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_rifle>().enabled=false;
// Same half-speed fall as the parachute branches, but no Rigidbody is added, so the body stays
// where it stood.
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");

StartCoroutine("Kill",hit.collider.gameObject);
}

// Walking gunners disable Marine_Troop_gunWalk instead; these branches have no NavMeshAgent step.
if(hit.collider.gameObject.name=="Marine_gunWalk_M2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M3_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M3_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

// Spawned counterpart of the scene-placed gunner branch above, with the same steps.
if(hit.collider.gameObject.name=="Marine_Troop_gun(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M3_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M3_4(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M4_1(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M4_2(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_gunWalk_M4_3(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");
StartCoroutine("Kill",hit.collider.gameObject);
}

// This variant has its own name but is driven by the Marine_Troop_gun script, so that is the
// component switched off.
if(hit.collider.gameObject.name=="Marine_Troop_gun_look(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
hit.collider.gameObject.animation.Play("MG_Die_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

if(hit.collider.gameObject.name=="Marine_Troop_rifle(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_rifle>().enabled=false;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");

StartCoroutine("Kill",hit.collider.gameObject);
}

// Climbing enemies stop their climb script and play the fall at half speed, with no physics added.
if(hit.collider.gameObject.name=="Marine_Troop_Climb(Clone)" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<Marine_Troop_Climb>().enabled=false;
hit.collider.gameObject.animation["Daying_on_back"].speed=0.5f;
hit.collider.gameObject.animation.Play("Daying_on_back");

StartCoroutine("Kill",hit.collider.gameObject);
}

// Scene-placed runner: unlike the spawned run variants, it plays Daying_on_belt rather than
// MG_Die_on_belt, and it switches off the NavMeshAgent before the run script.
if(hit.collider.gameObject.name=="Marine_Troop_Run" && !isDestroyed )
{
isDestroyed=true;
deathSound();
hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
hit.collider.gameObject.animation["Daying_on_belt"].speed=1f;
hit.collider.gameObject.animation.Play("Daying_on_belt");

StartCoroutine("Kill",hit.collider.gameObject);
}

// Runs for every hit, including unmatched names and hits after isDestroyed is set, so the impact
// sound plays whether or not a kill happened.
AddAudio(hit.point);
// Base handling comes last, after any kill branch has already disabled the enemy's scripts.
base.OnHit(hit, bullet);
}

/// <summary>
/// Plays the death clip only when the saved Music preference is 0. PlayerPrefs.GetInt returns 0 for
/// a missing key, so with no saved value the sound plays. PlayOneShot uses this object's
/// AudioSource and lets overlapping deaths play together.
/// </summary>
void deathSound()
{
if(PlayerPrefs.GetInt("Music")==0)
audio.PlayOneShot(enemyDeathSound);
}

/// <summary>
/// Runs as a coroutine on this component. If this component's GameObject is deactivated or
/// destroyed during the wait, neither the score increase nor the destroy happens.
/// </summary>
IEnumerator Kill(GameObject enemy)
{
// WaitForSeconds uses scaled time, so at a timeScale of 0.5 the wait lasts 6 real seconds. Until
// then the enemy stays in the scene, dead and disabled.
yield return new WaitForSeconds(3);
// The score is a static field, so every Hit_Body adds to the same counter. It is bumped at the end
// of the delay rather than at the moment of the hit.
FPSInputController.score=FPSInputController.score+1;
// Destroy removes the whole enemy GameObject, including any Rigidbody added in the parachute
// branches.
Destroy(enemy);
}

}
