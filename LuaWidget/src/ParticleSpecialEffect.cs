using UnityEngine;

/// <summary>
/// Marks an effect prefab that ParticleEffectMgr plays; IsLoop tells whether it runs until stopped.
/// </summary>
public class ParticleSpecialEffect : MonoBehaviour
{
    public bool IsLoop = false;
}
