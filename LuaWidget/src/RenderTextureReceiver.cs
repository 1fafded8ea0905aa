/*
 * Each frame, copies the texture from RenderTextureSrc onto the UITexture on this object, so it
 * picks up the texture once the source's Start has created it; GetTexture returns null when no
 * source is set.
 */
using UnityEngine;

public class RenderTextureReceiver : MonoBehaviour
{
	public RenderTextureHelper RenderTextureSrc;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.RenderTextureSrc != null)
		{
			UITexture component = base.GetComponent<UITexture>();
			if (component)
			{
				component.mainTexture = this.RenderTextureSrc.GetTexture();
			}
		}
	}

	public Texture GetTexture()
	{
		if (this.RenderTextureSrc == null)
		{
			return null;
		}
		return this.RenderTextureSrc.GetTexture();
	}
}
