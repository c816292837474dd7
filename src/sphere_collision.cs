/*
 * Sets gumija_control2.speks and limitupdown from the named limit trigger the object is in:
 * limit_down gives 50 and 2, limit_up gives 30 and 1. While the object stays inside and
 * limitupdown is non-zero, gumija is nudged a fifth of the camera's forward vector each physics
 * step, forward at the lower limit and back at the upper.
 */
using UnityEngine;

public class sphere_collision : MonoBehaviour {

	public Transform gumija;
	public Camera kamera;
	
	public void OnTriggerEnter(Collider other) {
		if (other.name == "limit_down"){
			gumija_control2.speks = 50;
			gumija_control2.limitupdown = 2;
		}
		
		else if (other.name == "limit_up"){
			gumija_control2.speks = 30;
			gumija_control2.limitupdown = 1;
		}
	}

	public void OnTriggerStay(Collider other) {
		if (gumija_control2.limitupdown != 0)
		if (other.name == "limit_down" && gumija != null){
			gumija_control2.speks = 50;
			gumija_control2.limitupdown = 2;
			gumija.transform.Translate(kamera.transform.forward/5, Space.World);
		}
		
		else if (other.name == "limit_up" && gumija != null){
			gumija_control2.speks = 30;
			gumija_control2.limitupdown = 1;
			gumija.transform.Translate(-kamera.transform.forward/5, Space.World);
		}
	}
}
