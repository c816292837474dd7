/*
 * Scrolls the main texture sideways by 0.011 each frame, so speed depends on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class animation : MonoBehaviour
{
	public float offset;
	
	public virtual void Update()
	{
		offset=offset+0.011f;
	    renderer.material.SetTextureOffset ("_MainTex", new Vector2(offset,0));
	}
}
