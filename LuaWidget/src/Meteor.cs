/*
 * A meteor body that carries a projectile effect and explodes on any collision or when Explosion
 * is called. It is destroyed on the next Update after exploding, or once it falls below y -100.
 * Only Explosion(true), which VR3DMeteorExercise uses when the gaze hits a meteor, adds its 100
 * points to the current exercise.
 */
using UnityEngine;

public class Meteor : MonoBehaviour
{
    private bool bDead = false;
    private int score = 100;
    // Use this for initialization
    void Start()
    {
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("effect/magic", "FireProjectile", Vector3.zero, transform, 1.0f, false, "ScenePhysics"); 
    }

    // Update is called once per frame
    void Update()
    {
        if (bDead)
        {
            Destroy(this.gameObject);
        }
        if (transform.position.y < -100.0f)
        {
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision hit)
    {
        Explosion();
    }

    public void Explosion(bool bscore = false)
    {
        // A meteor still gazed at before its removal explodes, and scores, once.
        if (bDead)
        {
            return;
        }
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("effect/magic", "FireImpact", transform.position, null, 1.0f, false, "ScenePhysics"); 
        bDead = true;
        if (bscore)
        {
            VR3DMeteorExercise exercise = GameStateController.Instance.GetCurrentExercise<VR3DMeteorExercise>();
            exercise.AddScore(score);
        }
    }


}
