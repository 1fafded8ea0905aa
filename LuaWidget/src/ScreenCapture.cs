/*
 * Copies screen pixels into one shared static texture, created on first use and resized when the
 * needed size changes, so each call returns the same Texture2D and overwrites the previous
 * capture.
 */
using UnityEngine;

/// <summary>
/// 屏幕截图
/// </summary>
public class ScreenCapture {
    // 纹理
    static Texture2D tex;
    /// <summary>
    /// 屏幕截图
    /// </summary>
    public static Texture2D Capture()
    {
        return Capture(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
    }

    /// <summary>
    /// 屏幕不分截图
    /// </summary>
    public static Texture2D Capture(Rect source, int destX, int destY)
    {
        // The texture must hold the destination offset plus the source size, e.g. a 100x50 rect at
        // dest (10,20) needs 110x70.
        int width = destX + Mathf.RoundToInt(source.width);
        int height = destY + Mathf.RoundToInt(source.height);
        if (tex == null)
        {
            tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        }
        else if (tex.width != width || tex.height != height)
        {
            tex.Resize(width, height);
        }
        tex.ReadPixels(source, destX, destY, false);
        tex.Apply();
        return tex;
    }


}
