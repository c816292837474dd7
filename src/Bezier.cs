using UnityEngine;
using System.Collections;

/// <summary>
/// Aiming arc on the hedgehog in the sling: ArcBehaviour hands it three points and it writes the
/// quadratic Bezier through them into this object's LineRenderer.
/// </summary>
[System.Serializable]
public class Bezier : MonoBehaviour
{
	// 1 while a loading screen or an overlay hides the play view; nothing is plotted then.
	[System.NonSerialized]
	public static int loading;

	/// <summary>
	/// B(t) = (1-t)^2 start + 2(1-t)t middle + t^2 end for t from 0 to 1 in 20 points,
	/// so the line starts at start, ends at end and is pulled toward middle.
	/// </summary>
	public void Plot(Vector3 start, Vector3 middle, Vector3 end)
	{
		if (loading == 1) return;
		const int vertexCount = 20;
		LineRenderer lineRenderer = GetComponent(typeof(LineRenderer)) as LineRenderer;
		lineRenderer.SetVertexCount(vertexCount);
		for (int i = 0; i < vertexCount; i++)
		{
			float t = (float)i / (vertexCount - 1);
			float u = 1 - t;
			lineRenderer.SetPosition(i, (u * u) * start + (2 * u * t) * middle + (t * t) * end);
		}
	}
}
