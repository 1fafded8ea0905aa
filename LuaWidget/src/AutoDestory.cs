/*
 * Destroys its own GameObject dela seconds after Start runs.
 */
using UnityEngine;

public class AutoDestory : MonoBehaviour 
{
    public float dela = 1f;
    void Start()
    {
       Destroy(this.gameObject,dela);
    }
}
