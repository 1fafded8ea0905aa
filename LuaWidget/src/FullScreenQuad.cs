/*
 * Scales this object so it fills the view of an orthographic camera, and refits whenever the
 * screen size changes. _Type picks whether both axes stretch or one axis fills while the other
 * keeps the starting aspect.
 */
using UnityEngine;

public class FullScreenQuad : MonoBehaviour
{
    public enum ENUMFULLTYPE
    {
        EFT_BOTH,
        EFT_WIDTH,
        EFT_HEIGHT,
    }

    public ENUMFULLTYPE _Type;
    public Camera _Camera;

    private int _SW;
    private int _SH;

    private Vector3 _OrgScale = Vector3.one;
	void Start ()
    {
        _SW = Screen.width;
        _SH = Screen.height;

        _OrgScale = transform.localScale;

        SetScale();
	}
	
	void Update ()
    {
        if(_SW == Screen.width && _SH == Screen.height)
            return;

        _SW = Screen.width;
        _SH = Screen.height;

        SetScale();
	}


    void SetScale()
    {
        float width = (_Camera.orthographicSize * 2.0f) * ((float)Screen.width / (float)Screen.height);
        float height = (_Camera.orthographicSize * 2.0f);

        Vector3 parscale = Vector3.one;
        if (transform.parent != null)
        {
            parscale = transform.parent.lossyScale;
        }


        if (_Type == ENUMFULLTYPE.EFT_BOTH)
        {

        }
        else
        if (_Type == ENUMFULLTYPE.EFT_HEIGHT)
        {
            // Fills the height and keeps the original x:y ratio. Example: orthographicSize 5 and
            // an original scale of 2x1 give a height of 10 and a width of 20.
            width = height * _OrgScale.x / _OrgScale.y;

        }
        else
        if (_Type == ENUMFULLTYPE.EFT_WIDTH)
        {
            height = width * _OrgScale.y / _OrgScale.x;

        }

        // Dividing by the parent's lossy scale makes the world size match the view; z is flattened
        // to 0.
        transform.localScale = new Vector3(width / parscale.x, height / parscale.y, 0.0f); ;
    }
}
