/*
 * Stretches a two-point LineRenderer from this object to End. Scene indexes 54 to 83 get the
 * desert texture and indexes above 83 get the winter one. LateUpdate moves only the start point.
 */
using UnityEngine;

public class lines : MonoBehaviour {

	public GameObject End;
	public Transform thisTransform;
	public LineRenderer lineRenderer;
	public Texture2D winterRub;
	public Texture2D desertRub;
	
	// Use this for initialization
	void Start () {
	
		thisTransform = transform;
		lineRenderer = GetComponent(typeof(LineRenderer)) as LineRenderer;
		lineRenderer.SetPosition(0, transform.position);
		lineRenderer.SetPosition(1, End.transform.position);
		if ((Application.loadedLevel >= 54) && ((Application.loadedLevel - 1) <= 82)) lineRenderer.renderer.material.mainTexture = desertRub;
		else if ((Application.loadedLevel - 1) > 82) lineRenderer.renderer.material.mainTexture = winterRub;
	}
	

	
	// Update is called once per frame
	void LateUpdate () {
	
	     lineRenderer.SetPosition(0, thisTransform.position);
	}
}
