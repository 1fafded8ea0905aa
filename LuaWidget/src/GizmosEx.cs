using UnityEngine;

namespace Misc
{
    /// <summary>
    /// Editor-only gizmo helpers.
    /// </summary>
    public static class GizmosEx
    {
        /// <summary>
        /// A text label at a world position; only the editor's scene view draws it, so outside the
        /// editor this draws nothing.
        /// </summary>
        public static void DrawText(Vector3 position, string text)
        {
        }
    }
}
