/*
 * Assigns this object's renderer one material chosen at random. Each entry in Materials has weight
 * 1, so all are equally likely, and a null pick or a missing renderer leaves the renderer
 * unchanged.
 */
using UnityEngine;

public class RandomRun : MonoBehaviour
{
    public Material[] Materials;
    
    private WeightCalculator<Material> _Random;

    // Use this for initialization
    void Start()
    {
        _Random = new WeightCalculator<Material>();
        foreach (Material obj in Materials)
        {
            _Random.AddElement(obj, 1);
        }
        Material material = _Random.RandomGetElement();

        Renderer tmpR;
        tmpR = GetComponent<Renderer>();
        if (null!=tmpR && null!=material)
        {
            tmpR.material = material;
        }
    }	
}
