/*
 * Tints this object's renderer with a colour picked once at random from _ColorArr, then shared by
 * every RandomBG through a static field.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomBG : MonoBehaviour
{
    private static Vector3 _Col = Vector3.zero;

    public List<Vector3> _ColorArr;

    private WeightCalculator<Vector3> _Random;

    void Start()
    {
        _Random = new WeightCalculator<Vector3>();
        foreach (Vector3 obj in _ColorArr)
        {
            _Random.AddElement(obj, 1);
        }
        // Vector3.zero marks a colour not yet chosen, so a black entry would be picked again on
        // the next Start.
        if (_Col == Vector3.zero)
        {
            _Col = _Random.RandomGetElement();
        }
        
        // Entries are 0–255 RGB; for example (255, 128, 0) becomes Color(1, 0.502, 0).
        var color = new Color((_Col.x / 255), (_Col.y / 255), (_Col.z / 255));
        Renderer tmpR;
        tmpR = GetComponent<Renderer>();
        if(tmpR != null)
        {
            tmpR.material.SetColor("_Color", color);
            Color c = tmpR.material.GetColor("_Color");
            Debug.Log(c);
        }
    }

    void Update()
    {

    }
}
