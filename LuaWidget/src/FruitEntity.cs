/*
 * Falling fruit. On start it spawns its projectile effect as a child, scaled by 10. On its first
 * collision it spawns an impact effect facing impactNormal, detaches the trail effects so they
 * last 3 seconds after the fruit, and destroys itself.
 */
using UnityEngine;

public class FruitEntity : MonoBehaviour 
{
	public GameObject impactParticle;
	public GameObject projectileParticle;
	public GameObject[] trailParticles;
	[HideInInspector]
	public Vector3 impactNormal;  //Used to rotate impactparticle.
	private float fScale = 10.0f;

	void Start()
	{
		// The prefab reference is replaced by the spawned instance, whose name is later used to
		// find the trails.
		projectileParticle = Instantiate(projectileParticle, transform.position, transform.rotation) as GameObject;
		projectileParticle.transform.parent = transform;
		SetScale(projectileParticle, fScale);
	}

	public void SetScale(GameObject go, float scale)
	{
		ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
		foreach (ParticleSystem p in particles)
		{
			p.startSpeed *= scale;
			p.startSize *= scale;
			p.gravityModifier *= scale;
			// Unlike the exercise's SetScale, this also scales the transforms. With fScale 10, a
			// startSize of 0.5 becomes 5.
			p.transform.localScale *= scale;
		}
	}

	void OnCollisionEnter (Collision hit) 
	{
		impactParticle = Instantiate(impactParticle, transform.position, Quaternion.FromToRotation(Vector3.up, impactNormal)) as GameObject;
		SetScale(impactParticle, fScale);
		
		foreach (GameObject trail in trailParticles) 
		{
			GameObject curTrail = transform.Find(projectileParticle.name + "/" + trail.name).gameObject;
			curTrail.transform.parent = null;
			Destroy(curTrail, 3);
		}
		
		Destroy(projectileParticle, 3);
		Destroy(impactParticle, 5);
		Destroy(gameObject);
	}

}
