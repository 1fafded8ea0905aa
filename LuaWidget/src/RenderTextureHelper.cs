/*
 * Renders this object's hierarchy into a RenderTexture through a child camera. Start finds or
 * creates the camera, restricts it to the "RenderTexture" layer, moves this object and all
 * descendants onto that layer, and targets a texture sized from _textureSize.
 */
using UnityEngine;

public class RenderTextureHelper : MonoBehaviour
{
	private const string RenderTextureLayerName = "RenderTexture";

	public Camera _cameraSrc;

	[HideInInspector]
	public RenderTexture _renderTexture;

	public Vector2 _textureSize;

	private void Start()
	{
		// GetComponentInChildren also checks this object itself.
		this._cameraSrc = base.transform.GetComponentInChildren<Camera>();
		if (this._cameraSrc == null)
		{
			GameObject gameObject = new GameObject("RenderCamera");
			gameObject.transform.parent = base.transform;
			this._cameraSrc = gameObject.AddComponent<Camera>();
		}
		this._cameraSrc.cullingMask = LayerMask.GetMask(new string[]
		{
			"RenderTexture"
		});
		this.SetLayerRecuresive(base.transform);
		// Size components are truncated to whole pixels; the texture exists only after Start, so
		// GetTexture returns null before then.
		this._renderTexture = new RenderTexture((int)this._textureSize.x, (int)this._textureSize.y, int.MaxValue);
		this._cameraSrc.targetTexture = this._renderTexture;
	}

	private void Update()
	{
	}

	private void SetLayerRecuresive(Transform parent)
	{
		int layer = LayerMask.NameToLayer("RenderTexture");
		parent.gameObject.layer = layer;
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			this.SetLayerRecuresive(child);
		}
	}

	public Texture GetTexture()
	{
		return this._renderTexture;
	}
}
