using UnityEngine;
using System.Collections;

/// <summary>
/// Guided flight: the camera moves along points and the character is pushed along the camera's
/// view, steered by mouse X.
/// </summary>
public class truba_control : MonoBehaviour
{
	public GameObject ezis_inair;
	
	public Transform[] points;
	
	public Camera kamera;
	
	public float start;
	
	public int once;
	
	public float speedo = 0.35f;
	
	public int i;
	
	public float inputsides;
	public float inputupdown;
	public float absinputupdown;
	public float absinputsides;
	public Transform bankingrotation;
	
	public IEnumerator resetonce() {
		yield return new WaitForSeconds(0.1f);
		once = 0;
	}
	
	
	
	void Update () {
		inputsides = Input.GetAxis("Mouse X");
		inputupdown = Input.GetAxis("Mouse Y");
		absinputupdown = Mathf.Abs(inputupdown);
		absinputsides = Mathf.Abs(inputsides);
		// start is the lerp fraction between two points; above 1 Lerp clamps, so the camera waits
		// at the next point.
		start = start + speedo* Time.deltaTime;
		foreach (Transform p in points) {
			// Only an exact position match advances to the next segment; once blocks counting the
			// same point twice for 0.1 s. On the last segment the camera stays at the last point.
			if (kamera.transform.position == p.position && once == 0 && i < points.Length - 2) {
				i++;
				once = 1;
				StartCoroutine(resetonce());
				start = 0;
				// Named points change speed: end travels at 1.5, start back at 0.35.
				if (p.name == "end") speedo = 1.5f;
				else if (p.name == "start") speedo = 0.35f;
			}
		}

		// points must hold at least two entries.
		kamera.transform.position = Vector3.Lerp (points[i].position, points[i + 1].position, start);
		bankingrotation = points[i];
		ezis_inair.rigidbody.AddTorque(ezis_inair.transform.right);
		ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity + kamera.transform.forward /2;
			 kamera.transform.LookAt(ezis_inair.transform);
	}
	void LateUpdate () {
		
		// Steering applies only when sideways mouse motion beats vertical, pushing half a unit
		// along the current point's right axis.
		if (absinputupdown < absinputsides && inputsides < 0) ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity - (bankingrotation.transform.right / 2);
		else if (absinputupdown < absinputsides && inputsides > 0) ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity+ (bankingrotation.transform.right / 2);
	}
}
