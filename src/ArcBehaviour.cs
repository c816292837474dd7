/*
 * Builds the three points of a curve from this object to an end point and hands them to the Bezier
 * component for plotting. While gumija_control2.limitupdown is 1, end follows a dummy, and middle
 * sits halfway between start and end, lifted by gumija_control2.speks. Each frame the LineRenderer
 * texture also scrolls. Plotting needs Fire1 held or the static forceBezier set; a forced plot
 * clears the flag 0.1 s later through resetforce.
 */
using UnityEngine;
using System.Collections;

public class ArcBehaviour : MonoBehaviour {
    public Transform start;
    public Transform middle;
    public Transform end;
    
    public float offset;
    
    public float speedCurve = 100;
    
    public LineRenderer linerenderer;
    private Bezier bezier;
    private bool xLoopAsc = true;
    private bool xLoopDesc = false;
    
    public Transform end_dummy;
    public static bool forceBezier;
    
    public float target_height = 1.9f;
		
    void Start()
    {
    	forceBezier = false;
		// Pushes the dummy once along the end's forward axis by gumija_control2.st_attalums;
		// Update later copies this spot to end.
		end_dummy.position = end_dummy.position + (end.forward * gumija_control2.st_attalums);
        bezier = GetComponent(typeof(Bezier)) as Bezier;
        start = transform;
        xLoopAsc = true;
        xLoopDesc = false;
        middle.position = (start.position + end.position) / 2;
        linerenderer = GetComponent(typeof(LineRenderer)) as LineRenderer;
        gumija_control2.sakumAtrums = new Vector3(0,0,0);
    }

	public IEnumerator resetforce () {
		yield return new WaitForSeconds(0.1f);
  		forceBezier = false;
	}

    // Update is called once per frame
    void Update ()
    {
    	bool myBool = true;
    	
    	if (gumija_control2.limitupdown == 1) {
   			end.position = end_dummy.position;
   			
   			middle.position = (start.position + end.position) / 2;
   			
			Vector3 middlePosition = middle.position;
			// The lift is speks over a divisor: 1.5 on Android, target_height elsewhere. With
			// speks 30 and the default 1.9, the middle rises about 15.8.
			if (Application.platform == RuntimePlatform.Android) middlePosition.y = middlePosition.y + (gumija_control2.speks / 1.5f);
			else middlePosition.y = middlePosition.y + (gumija_control2.speks / target_height);
			middle.position = middlePosition;
   		}
		// Resets the offset to 0 once it has fallen below -10, which keeps the scroll value
		// bounded.
		if (!(offset >= -10)) offset = 0f;

   		offset = offset - Time.deltaTime;

		linerenderer.materials[0].SetTextureOffset("_MainTex", new Vector2(offset,0));
   		
		if (Input.GetButton ("Fire1") || forceBezier == myBool) if (gumija_control2.inair == 0 && rose_collision.rosecount > 0 && camera_flythrough.thisEnabled == false) { 
		if (forceBezier) StartCoroutine(resetforce());
		bezier.Plot(start.position, middle.position, end.position);
        }
    }
}
