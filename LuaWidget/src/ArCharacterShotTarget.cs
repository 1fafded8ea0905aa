using UnityEngine;

/// <summary>
/// Empty marker component; it has no behaviour of its own.
/// </summary>
public class ARCharacterShotTarget : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {

    }
}
