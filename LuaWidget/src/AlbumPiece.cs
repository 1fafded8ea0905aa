using UnityEngine;

/// <summary>
/// One tile of an album picture cut into a square grid: it shows its part of the picture texture
/// and sits at its grid cell, one unit wide, the grid centred on the parent.
/// </summary>
public class AlbumPiece : MonoBehaviour
{
    /// <summary>
    /// Pieces per picture: 2 x 2, 3 x 3 or 4 x 4.
    /// </summary>
    public enum ENUM_ALBUMPIECE_LV
    {
        EAPLV_4 = 4,
        EAPLV_9 = 9,
        EAPLV_16 = 16,
    }

    /// <summary>
    /// index = x * side + y, x counting columns from the left and y rows from the bottom.
    /// </summary>
    public void SetLvAndIndex(ENUM_ALBUMPIECE_LV lv, int index)
    {
        int side = (int)Mathf.Sqrt((float)lv);
        int x = index / side;
        int y = index % side;
        transform.localPosition = new Vector3(x - (side - 1) * 0.5f, y - (side - 1) * 0.5f, 0);
        Material material = GetComponent<Renderer>().material;
        material.mainTextureScale = Vector2.one / side;
        material.mainTextureOffset = new Vector2((float)x / side, (float)y / side);
    }

    public void ResetTexture(Texture tex)
    {
        GetComponent<Renderer>().material.mainTexture = tex;
    }
}
