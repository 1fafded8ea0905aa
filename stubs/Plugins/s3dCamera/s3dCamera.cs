// Stand-in for the stereo 3D camera kit's s3dCamera: no stereo rendering here.
using UnityEngine;

/// <summary>Stereo 3D camera rig.</summary>
public class s3dCamera : MonoBehaviour
{
    /// <summary>Would ask the user for the 3D mode; there is none to choose here.</summary>
    public void LetUserSet3dMode() { }
}
