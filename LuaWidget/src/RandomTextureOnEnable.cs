/*
 * Each time the object is enabled, picks one texture from the list at random with equal weight and
 * puts it on the renderer. The chosen texture and its name are kept so other components can read
 * them.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomTextureOnEnable : MonoBehaviour
{
    public List<string> _TextureName;
    public List<Texture2D> _TextureList;
    WeightCalculator<int> _Calculator;
    public Renderer _Renderer;

    [HideInInspector]
    public string _CurrentName;
    [HideInInspector]
    public Texture2D _CurrentTexture;

    void Awake()
    {
        _Calculator = new WeightCalculator<int>();
        // A weight of 1 per index makes every texture equally likely. _TextureName needs at least
        // as many entries, because the same index reads it.
        for (int i = 0; i < _TextureList.Count; i++)
        {
            _Calculator.AddElement(i, 1);
        }
    }

    /// <summary>
    /// Raises the enable event.
    /// </summary>
    void OnEnable()
    {
        if (_Renderer)
        {
            //Random
            int index = _Calculator.RandomGetElement();

            _CurrentTexture = _TextureList[index];
            _CurrentName = _TextureName[index];

            _Renderer.material.mainTexture = _CurrentTexture;
        }
    }
}
