/*
 * Sets up the backdrop once: gives Earth a random rotation and plays one of four day-cycle
 * animation states, chosen with equal chance.
 */
using UnityEngine;

public class MagicTouchScene : MonoBehaviour
{
    public GameObject Earth;
    Animator _Animator;
    string[] days = new string[] { "Day", "Day2Night", "Night", "Night2Day" };
	
    void Start()
    {
        Earth.transform.rotation = new Quaternion(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1);
        _Animator = gameObject.GetComponentInChildren<Animator>();
        string day = days[UnityEngine.Random.Range(0, days.Length)];
        _Animator.Play(string.Format("Base Layer.{0}", day));
    }

}
