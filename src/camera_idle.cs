using UnityEngine;
using System.Collections;

/// <summary>
/// Free "explore" camera on the level camera. GUI_elementi.Overview enables it in place of
/// gumija_control2; a held drag moves the camera across the level, and a second tap on the idle
/// button (named "idling" by then) or forceback puts it back at the sling.
/// </summary>
[System.Serializable]
public class camera_idle : MonoBehaviour
{
	// Set to 1 by pause when play resumes, so the view goes back to the sling.
	[System.NonSerialized]
	public static int forceback;
	public Transform parent_dummy;
	public gumija_control2 GControl;
	public GUI_elementi guiEl;

	public void OnEnable()
	{
		// pause sets forceback on every resume, also while this is off; only a resume from now
		// on counts.
		forceback = 0;
	}

	public void Update()
	{
		if (forceback == 1)
		{
			back();
			return;
		}
		// Nothing moves or returns under the pause menu or the shop.
		if (pause.paused) return;
		// The idle rect is in GUI coordinates, y down, like Event.current.mousePosition. The return
		// waits for the release: on the press GUI_elementi plays the button's click, and a return
		// then would rename the button "idle" before its OnGUI sees that press and starts the free
		// camera again.
		Vector2 guiPos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetButtonUp("Fire1") && guiEl.idleRect.Contains(guiPos) && guiEl.idleBut.name == "idling")
		{
			back();
			return;
		}
		// From the frame after the press on, so the jump to where the finger landed is not a drag.
		if (Input.GetButton("Fire1") && !Input.GetButtonDown("Fire1"))
		{
			// The level slides with the finger: the camera goes the other way, level with the
			// ground, sideways for Mouse X and forward or back for Mouse Y, one unit per unit of
			// axis (a 100 px drag moves it 10).
			Vector3 right = transform.right;
			right.y = 0;
			Vector3 forward = transform.forward;
			forward.y = 0;
			transform.position = transform.position - (right.normalized * Input.GetAxis("Mouse X") + forward.normalized * Input.GetAxis("Mouse Y"));
		}
	}

	/// <summary>
	/// Back to the slingshot view: the camera takes parent_dummy's pose, the idle button its idle
	/// look, and gumija_control2 takes over again.
	/// </summary>
	void back()
	{
		transform.position = parent_dummy.position;
		transform.rotation = parent_dummy.rotation;
		GUI_elementi.materialChoice = 0;
		GControl.enabled = true;
		enabled = false;
		forceback = 0;
	}
}
