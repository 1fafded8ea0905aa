// Stand-in for the Unity engine: the UnityEngine.UI namespace, which three game files import without using any of its types.
namespace UnityEngine.UI
{
    /// <summary>Layout helpers of the UI system (no members are used).</summary>
    public static class LayoutUtility { }
}
