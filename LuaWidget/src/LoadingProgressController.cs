/*
 * Shows a 0–1 progress value by setting the material's _BackgroundScrollY to 1 - progress and
 * printing a truncated percent, e.g. 0.456 → "45%".
 */
using UnityEngine;

public class LoadingProgressController : UnityEngine.MonoBehaviour {

    public Renderer _Renderer;
    public TextMesh _Text;

    public void SetProgress(float progress)
    {
        if( _Renderer != null && _Renderer.material.HasProperty("_BackgroundScrollY") )
        {
            _Renderer.material.SetFloat("_BackgroundScrollY", 1 - progress);
        }

        if( _Text != null )
        {
            _Text.text = string.Format("{0}%", (int)(progress * 100));
        }
    }
}
