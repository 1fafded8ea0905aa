/*
 * Holds inspector-set guide step ids and target objects; Start and Update are empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideBase : MonoBehaviour
{
    public List<int> GuideStep;
    public List<GameObject> GuideEventTarget;
    int _CurrentStep;

    void Start()
    {
    }

    void Update()
    {

    }

}
