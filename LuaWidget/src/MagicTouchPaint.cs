/*
 * Holds one finger's world-space stroke and keeps the LineRenderer's vertices in step with
 * pointsList. Begin and End both empty the stroke; only End hides the line.
 */
using UnityEngine;
using System.Collections.Generic;

public class MagicTouchPaint : MonoBehaviour 
{
	public LineRenderer lineRenderer;
	public List<Vector3> pointsList = new List<Vector3>();
    /// <summary>
    /// The two widths differ slightly, so the line tapers very little.
    /// </summary>
    private const float startWidth = 0.5f;
    private const float endWidth = 0.51f;

    void Start()
    {
        lineRenderer.SetVertexCount(0);
        lineRenderer.SetWidth(startWidth, endWidth);
        lineRenderer.useWorldSpace = true;
        lineRenderer.enabled = true;
        pointsList.Clear();
    }
	
	public void Begin()
	{
        lineRenderer.enabled = true;
        lineRenderer.SetVertexCount(0);
        pointsList.Clear();
	}

    public void End()
    {
        lineRenderer.enabled = false;
        // Vertices and points are cleared together, so the next stroke does not join the last one.
        lineRenderer.SetVertexCount(0);
        pointsList.Clear();
    }
}
