/*
 * Draws a five-point LineRenderer arc to myTarget and scrolls its texture by 0.02 each frame. The
 * peak is the midpoint raised by 10, and the points on either side of it are midpoints raised by 3
 * more.
 */
using UnityEngine;

public class trajektorija : MonoBehaviour {

	public Transform myTarget;
	public GameObject cannonball;
	public int height;
	public float offset;
	
	public Vector3 BallisticVel(Transform target) {
	 Vector3 dir = target.position-transform.position;
	 float h = dir.y;
	 dir.y = 0;
	float dist = dir.magnitude;
	// Sets the elevation from the horizontal distance, and the speed is sqrt((dist + height gain)
	// * g). A flat target 20 away gives direction (20 across, 10 up) at a speed of about 14.
	dir.y = dist-10;
	 dist += h;
	float vel = Mathf.Sqrt(dist * Physics.gravity.magnitude);
	 return vel * dir.normalized;
	}
	
	Vector3 getMiddle (Vector3 start, Vector3 end, int height){
		Vector3 midPoint = new Vector3((start.x + end.x)/2, (start.y + end.y)/2 + height, (start.z + end.z)/2);
		return midPoint;
	}
	
	void Update () {
		  offset = offset - 0.02f;
		// Texture scrolling
		(GetComponent(typeof(LineRenderer)) as LineRenderer).materials[0].SetTextureOffset("_MainTex", new Vector2(offset,0));
		
		LineRenderer line = GetComponent(typeof(LineRenderer)) as LineRenderer;
		
		// Curve
		line.SetPosition(0, transform.position);
		
		Vector3 raisedMiddle = getMiddle(transform.position, myTarget.position, 10);
		line.SetPosition(1, getMiddle(transform.position, raisedMiddle, 3));
		
		line.SetPosition(2, raisedMiddle);
		
		line.SetPosition(3, getMiddle(raisedMiddle, myTarget.position, 3));
		
		line.SetPosition(4, myTarget.position);
	}
}
