/*
 * Runs an aim-and-launch loop. While grounded (inair 0), pointer drags move this transform
 * sideways, change speks and scrub the frozen "LtoR" pose. Releasing over an "ezis" or "tochange"
 * collider starts ezis_launch, which clones ezis into ezis_inair with a Rigidbody and enables
 * tilt_control or air_control. While inair is 1, Update places kamera according to camera_state.
 * Once ezis_collision.first_collision turns 1, Update calls return_ezi a single time, which
 * destroys the clone and restores the camera, pose and shared static counters.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class gumija_control2 : MonoBehaviour {
	public Camera kamera;
	public Transform parent_dummy;
	public float kamera_distance;
	public float kamera_height;
	public GameObject ezis;
	public GameObject ezisM;
	/// <summary>
	/// Set to 1 by ezis_launch and 0 by return_ezi; most input branches in Update only act while it
	/// is 0.
	/// </summary>
	static public int inair;
	public GameObject ezis_inair;
	public GameObject[] ezis_parts;
	public GameObject segli;
	public RaycastHit hit;
	public int pressed;
	public float inputsides;
	public float inputupdown;
	public float absinputupdown;
	public float absinputsides;
	public Transform square1;
	public Transform collision_sphere;
	public int once;
	public Transform end_target;
	public Transform position_dummy;
	public Transform rotation_dummy;
	/// <summary>
	/// Launch strength used by getSpeed; Update raises any value below 30 back to 30, and the
	/// downward-drag branch stops running once it reaches 50.
	/// </summary>
	static public float speks = 30;
	public float LtoRTime=0.5f;
	public Vector3 direction1;
	public float speksTemp;
	/// <summary>
	/// In Update, value 1 blocks the upward-drag branch and value 2 blocks the downward one;
	/// entering either branch clears the opposite value.
	/// </summary>
	static public int limitupdown;
	/// <summary>
	/// Chooses the flight camera mode in Update (0 follow behind, 1 drift and turn to the clone, 2
	/// turn to piece_colision.hitpoint, 3 orbit); launch and return both reset it to 0.
	/// </summary>
	static public int camera_state;
	/// <summary>
	/// Launching requires startwait == 1, so a release in the first half-second after Start does
	/// not launch.
	/// </summary>
	public IEnumerator startwait1 ()
	{
		yield return new WaitForSeconds (0.5f);
		startwait = 1;
	}
	public GameObject stars;
	public int startwait;
	static public float startRealTime;
	public void Start ()
	{
		// Static fields keep their values across scene loads, so Start resets the shared ones
		// here.
		Time.timeScale = 1;
		rose_collision.rosecount = 0;
		endScreen.hedgehogHeavy = 0;
		hHog = 0;
		lower = false;
		launchBall = true;
		st_attalums = attalums;
		StartCoroutine (startwait1 ());
		Screen.sleepTimeout = -1;
		speks = 30;
		// With speed 0 the clip never plays on its own and works as a pose picked by
		// normalizedTime; 0.5 starts it at the midpoint, and sideways drags scrub from there.
		animation ["LtoR"].speed = 0;
		animation ["LtoR"].normalizedTime = 0.5f;
		animation.CrossFade ("LtoR");
		animation ["LtoR"].blendMode = AnimationBlendMode.Blend;
		collision_sphere.position = ezisM.transform.position;
		parent_dummy.position = transform.position;
		kamera_distance = 0.98f;
		kamera_height = -0.78f;
		ezisM.animation.CrossFade ("idle");
		collision_sphere.position = ezisM.transform.position;
		// parent_dummy stores the camera's starting pose; return_ezi copies it back onto kamera
		// after each flight.
		parent_dummy.rotation = kamera.transform.rotation;
		parent_dummy.position = kamera.transform.position;
		limitupdown = 0;
		camera_state = 0;
		// Scales speks above 30 in getSpeed; for example, maxSpeks 100 gives 2.
		spekaReizin = maxSpeks / 50;
		lastMax = maxSpeks;
	}

	public float attalums;
	static public float st_attalums;
	public Transform middle;
	static public float LtoRvalue;
	public void OnEnable ()
	{
		((Bezier)ezis.GetComponent (typeof(Bezier))).enabled = true;
		((ArcBehaviour)ezis.GetComponent (typeof(ArcBehaviour))).enabled = true;
	}
	
	/// <summary>
	/// Written by trajectory with the preview ball's starting velocity.
	/// </summary>
	static public Vector3 sakumAtrums;
	static public Vector3 sakumKoord;
	public GameObject trajBall;
	/// <summary>
	/// While true, Update keeps starting trajectory previews; trajectory and ezis_launch clear it,
	/// and return_ezi and the drag branch set it again.
	/// </summary>
	static public bool launchBall;
	/// <summary>
	/// Within one frame this updates counters and lives, then builds and fires the clone. After 0.2
	/// s it removes segli's Rigidbody, and after another 0.3 s it clears the preview and turns on
	/// the clone's collisions.
	/// </summary>
	public IEnumerator ezis_launch ()
	{
		achi07.launchHit = 1;
		if (tut)
			tut.enabled = false;
		startRealTime = Time.realtimeSinceStartup;
		starsEffect.firstLaunch = 1;
		GUI_elementi.once = 0;
		if (camera_state != 0)
			camera_state = 0;
		score_system.balooncount = 0;
		// return_ezi shows the aim LineRenderer again, and Update draws previews, only while
		// rosecount stays above 0.
		if (rose_collision.rosecount > 0)
			rose_collision.rosecount -= 1;
		if (optionMenu.sound == 1 && !audio.isPlaying)
			audio.Play ();
		// Equals thirty frames' worth of the current frame time.
		score_system.time1 = 30 * Time.deltaTime;
		ezis_collision.first_collision = 0;
		score_system.inair = 1;
		speksTemp = speks;
		if (hHog == 1) {
			GUI_elementi.heavyLives--;
			endScreen.hedgehogHeavy++;
			// Lowers the stored count by one without going below zero: 3 becomes 2, and 0 stays 0.
			PlayerPrefs.SetInt ("tmp_item_heavy", PlayerPrefs.GetInt ("tmp_item_heavy") - ((PlayerPrefs.GetInt ("tmp_item_heavy") == 0) ? 0 : 1));
		} else {
			if (startwait == 1) {
				achi05.fail = 1;
			}
			GUI_elementi.lives--;
		}
		// Saved so that return_ezi can put the aim pose back exactly where it was at launch.
		LtoRTime = animation ["LtoR"].normalizedTime;
		// The clone loses its LineRenderer, ArcBehaviour and Bezier so it draws no aim arc. The
		// original ezis keeps them and only has its LineRenderer hidden.
		ezis_inair = (GameObject)Instantiate (ezis, ezis.transform.position, ezis.transform.rotation);
		Destroy (ezis_inair.GetComponent ("LineRenderer"));
		// Stays off for the whole flight; return_ezi turns it back on.
		collision_sphere.rigidbody.detectCollisions = false;
		Destroy ((ArcBehaviour)ezis_inair.GetComponent (typeof(ArcBehaviour)));
		Destroy ((Bezier)ezis_inair.GetComponent (typeof(Bezier)));
		((LineRenderer)ezis.GetComponent (typeof(LineRenderer))).enabled = false;
		ezis_inair.AddComponent ("ezis_collision");
		ezis_collision.starsPrefab = stars;
		ezis_inair.AddComponent ("Rigidbody");
		endScreen.ezis_inair = ezis_inair;
		if (hHog == 0) {
			((Rigidbody)ezis_inair.GetComponent (typeof(Rigidbody))).mass = 300;
		} else if (hHog == 1) {
			((Rigidbody)ezis_inair.GetComponent (typeof(Rigidbody))).mass = 3000;
		}
		animation.CrossFade ("stretch");
		// Uses the same formula as trajectory, so the preview matches the launch. Example: speks
		// 40, spekaReizin 1, hHog 0 and attalums 2 give getSpeed 40, a forward component of 40 + 1
		// = 41, and a rightward component of 40 / 8 = 5 that is subtracted.
		ezis_inair.rigidbody.velocity = ezis.transform.parent.forward * (getSpeed () + attalums / 2);
		ezis_inair.rigidbody.velocity -= ezis.transform.parent.right * getSpeed () / (10 - attalums);
		ezis_inair.rigidbody.AddTorque (-Vector3.left * getSpeed () / 100);
		ezis_inair.transform.parent = parent_dummy.transform;
		launchBall = false;
		inair = 1;
		ezis_inair.rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		foreach (GameObject ezis_part in ezis_parts)
			((Renderer)ezis_part.GetComponent (typeof(Renderer))).enabled = false;
		ezis_inair.transform.Find ("Hedgehog").animation ["flap"].speed = 0.5f;
		ezis_inair.transform.Find ("Hedgehog").animation ["flight"].speed = 0.1f;
		ezis_inair.transform.Find ("Hedgehog").animation ["roll"].layer = 3;
		ezis_inair.transform.Find ("Hedgehog").animation.CrossFade ("flap");
		// Collisions stay off for the first 0.5 s of flight. The later null check covers a clone
		// that return_ezi has already destroyed.
		ezis_inair.rigidbody.detectCollisions = false;
		if (optionMenu.gyro == 1) {
			((tilt_control)GetComponent (typeof(tilt_control))).ezis_inair = ezis_inair;
			((tilt_control)GetComponent (typeof(tilt_control))).enabled = true;
		} else {
			((air_control)GetComponent (typeof(air_control))).ezis_inair = ezis_inair;
			((air_control)GetComponent (typeof(air_control))).enabled = true;
		}
		yield return new WaitForSeconds (0.2f);
		Destroy ((Rigidbody)segli.GetComponent (typeof(Rigidbody)));
		yield return new WaitForSeconds (0.3f);
		if (GameObject.FindGameObjectWithTag ("trajBall"))
			Destroy (GameObject.FindGameObjectWithTag ("trajBall"));
		if (ezis_inair)
			ezis_inair.rigidbody.detectCollisions = true;
	}
	
	/// <summary>
	/// Normal mode returns 30 + (speks - 30) * spekaReizin, heavy mode returns 0.8 of that, and any
	/// other hHog returns 0. For example, speks 40 with spekaReizin 2 gives 50, or 40 in heavy
	/// mode.
	/// </summary>
	public float getSpeed(){
		if (hHog == 0)
			return 30 + (speks - 30) * spekaReizin;
		else if (hHog == 1)
			return (30 + (speks - 30) * spekaReizin) * 0.8f;
		return 0;
	}
	
	public float spekaReizin;
	/// <summary>
	/// Replaces any earlier preview ball. After 0.05 s it spawns trajBall at "Hedgehog" and gives
	/// it the launch velocity, so physics traces the path the clone would take.
	/// </summary>
	public IEnumerator trajectory ()
	{
		if (GameObject.FindGameObjectWithTag ("trajBall"))
			Destroy (GameObject.FindGameObjectWithTag ("trajBall"));
		yield return new WaitForSeconds (0.05f);
		Transform pos = GameObject.Find ("Hedgehog").transform;
		if (!GameObject.FindGameObjectWithTag ("trajBall"))
			Instantiate (trajBall, pos.position, pos.rotation);
		GameObject ball = GameObject.FindGameObjectWithTag ("trajBall");
		ball.transform.position = GameObject.Find ("Hedgehog").transform.position;
		ball.rigidbody.velocity = ezis.transform.parent.forward * (getSpeed () + attalums / 2);
		ball.rigidbody.velocity -= ezis.transform.parent.right * getSpeed () / (10 - attalums);
		launchBall = false;
		sakumAtrums = ball.rigidbody.velocity;
	}
	
	public float maxSpeks;
	public float lastMax;
	static public int hHog;
	static public bool lower;
	/// <summary>
	/// Called by Update after the first collision in flight. It restores the camera pose first and
	/// destroys the clone before showing the grounded parts again.
	/// </summary>
	public void return_ezi ()
	{
		if (achi03.startReg == 1)
			achi03.startReg = 2;
		if (achi07.launchHit == 1)
			achi07.launchHit = 2;
		kamera.transform.rotation = parent_dummy.transform.rotation;
		kamera.transform.position = parent_dummy.transform.position;
		if (tut && Application.loadedLevel <= 23 && tutorial.page > 0)
			tut.enabled = true;
		ezis_collision.once = 0;
		// Heavy mode drops back to normal once the heavy lives run out.
		if (hHog == 1 && GUI_elementi.heavyLives <= 0)
			hHog = 0;
		kamera.rigidbody.velocity = Vector3.zero;
		score_system.texture = 100;
		ArcBehaviour.forceBezier = true;
		score_system.grounded = 0;
		x2_colision.x2enabled = 0;
		baloon_collision.popedBaloons = 1;
		// With no lives left, inair -1 marks the game as over. Because of that, the check below
		// skips restoring speks.
		if (GUI_elementi.lives == 0) {
			score_system.fail = 1;
			Destroy (GameObject.Find ("gumija41"));
			Destroy (GameObject.Find ("collision_sphere"));
			((GUI_elementi)GameObject.Find ("parent_dummy1").GetComponent (typeof(GUI_elementi))).enabled = false; 
			score_system.startcounting = 0;
			score_system.inair = -1;
		} else if (score_system.inair != -1)
			score_system.inair = 0;
		if (score_system.inair != -1)
			speks = speksTemp;
		((air_control)GetComponent (typeof(air_control))).enabled = false;
		((tilt_control)GetComponent (typeof(tilt_control))).ezis_inair = ezis_inair;
		((tilt_control)GetComponent (typeof(tilt_control))).enabled = false;
		animation ["LtoR"].normalizedTime = LtoRTime;
		animation.CrossFade ("LtoR");
		ezis_collision.first_collision = 0;
		inair = 0;
		once = 0;
		Destroy (ezis_inair);
		// Heavy mode shows every part, while normal mode shows only the first two, so ezis_parts
		// needs at least two entries.
		if (hHog == 1) {
			foreach (GameObject ezis_part in ezis_parts)
				((Renderer)ezis_part.GetComponent (typeof(Renderer))).enabled = true;
		} else {
			((Renderer)ezis_parts [0].GetComponent (typeof(Renderer))).enabled = true;
			((Renderer)ezis_parts [1].GetComponent (typeof(Renderer))).enabled = true;
		}
		score_system.balooncount = 0;
		if (rose_collision.rosecount > 0)
			((LineRenderer)ezis.GetComponent (typeof(LineRenderer))).enabled = true;
		collision_sphere.rigidbody.detectCollisions = true;
		ezis_collision.rolling = 0;
		camera_state = 0;
		score_system.startcounting = 0;
		launchBall = true;
		Time.timeScale = 1;
		bonusLEvel.inBonusLevel = 0;
	}
	
	/// <summary>
	/// After a short delay it retags the clicked "tochange" object as "ezis" so the drag check
	/// accepts it, and it keeps the object in square1 so that releasing the mouse can set the tag
	/// back.
	/// </summary>
	public IEnumerator changetag (Transform element)
	{
		yield return new WaitForSeconds (0.002f);
		element.tag = "ezis";
		square1 = element;
	}

	static public int message;
	public int lastPage;
	public GameObject kakeneS;
	public GameObject kakeneT;
	public tutorial tut;
	public int once2;
	public void Update ()
	{
		// Damps the flight speed once per request: 3 becomes 2, while 1.2 becomes 0.8, which falls
		// under 1 and is set to zero. ezis_inair must exist whenever lower is set.
		if (lower) {
			if (ezis_inair.rigidbody.velocity.magnitude > 0)
				ezis_inair.rigidbody.velocity /= 1.5f;
			if (ezis_inair.rigidbody.velocity.magnitude < 1)
				ezis_inair.rigidbody.velocity = Vector3.zero;
			lower = false;
		}
		if (lastMax != maxSpeks)
			spekaReizin = maxSpeks / 50;
		if (launchBall && inair != 1 && rose_collision.rosecount > 0)
			StartCoroutine (trajectory ());
		Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
		if (inair == 1 && ezis_inair) {
			kamera_distance = 4;
			kamera_height = -4.8f;
			// Follow view: the camera starts at the clone, rises 2.5, moves -2 on local z, then
			// backs 5 along its own forward axis and rises 1, turning to the clone's heading only
			// while airborne.
			if (ezis_collision.rolling == 0 && camera_state == 0) {
				if (score_system.grounded == 0) {
					Vector3 kameras_rot = kamera.transform.eulerAngles;
					kameras_rot.y = ezis_inair.transform.Find ("Hedgehog").eulerAngles.y;
					kamera.transform.eulerAngles = kameras_rot;
				}
				kamera.transform.position = ezis_inair.transform.position;
				Vector3 kameras_pos = kamera.transform.position;
				kameras_pos.y += 2.5f;
				kamera.transform.position = kameras_pos;
				Vector3 lz_kameras_pos = kamera.transform.localPosition;
				lz_kameras_pos.z -= 2;
				kamera.transform.localPosition = lz_kameras_pos;
				kamera.transform.Translate (-Vector3.forward * 5);
				kamera.transform.Translate (Vector3.up * 1);
			} else if (camera_state == 1) {
				kamera.transform.Translate (-kamera.transform.forward * Time.deltaTime);
				Vector3 v3 = (ezis_inair.transform.position - kamera.transform.position);
				Quaternion q3 = Quaternion.LookRotation (v3);
				// Moving 4% of the way per frame gives a smooth, frame-rate-dependent turn.
				kamera.transform.rotation = Quaternion.Lerp (kamera.transform.rotation, q3, 0.04f);
			} else if (camera_state == 2) {
				if (hHog == 1) {
					kamera.transform.position = ezis_inair.transform.position; 
					Vector3 kameras_pos = kamera.transform.position;
					kameras_pos.y += 2.5f;
					kamera.transform.position = kameras_pos;
					Vector3 lz_kameras_pos = kamera.transform.localPosition;
					lz_kameras_pos.z -= 2;
					kamera.transform.localPosition = lz_kameras_pos;
					kamera.transform.Translate (-Vector3.forward * 5);
					kamera.transform.Translate (Vector3.up * 1);
				} else if (piece_colision.hitpoint != Vector3.zero) {
					kamera.transform.Translate (-kamera.transform.forward * Time.deltaTime);
					Vector3 v3 = (piece_colision.hitpoint - kamera.transform.position);
					Quaternion q3 = Quaternion.LookRotation (v3);
					kamera.transform.rotation = Quaternion.Lerp (kamera.transform.rotation, q3, 0.04f);
				} else
					camera_state = 1;
			} else if (camera_state == 3) {
				kamera.transform.LookAt (ezis_inair.transform);
				kamera.transform.RotateAround (ezis_inair.transform.position, Vector3.up, 5 * Time.deltaTime);
			}
		}
		inputsides = Input.GetAxis ("Mouse X");
		inputupdown = Input.GetAxis ("Mouse Y");
		// Large vertical flicks are capped at ±3 with sides set to 1.5, so they still count as
		// vertical moves below.
		if (inputupdown > 3) {
			inputupdown = 3;
			inputsides = 1.5f;
		} else if (inputupdown < -3) {
			inputupdown = -3;
			inputsides = 1.5f;
		}
		absinputupdown = Mathf.Abs (inputupdown);
		absinputsides = Mathf.Abs (inputsides);
		if (Physics.Raycast (ray, out hit) && hit.transform.tag == "tochange" && Input.GetButton ("Fire1"))
			StartCoroutine (changetag (hit.transform));
		// && binds tighter than ||, so once pressed is 1 the drag goes on even after the pointer
		// leaves the collider, until mouse-up clears pressed.
		if (Physics.Raycast (ray, out hit) && hit.transform.tag == "ezis" && Input.GetButton ("Fire1") && !pause.paused || pressed == 1 && !pause.paused) {
			launchBall = true;
			pressed = 1;
			// The larger input axis decides whether a move is a pull (vertical) or an aim
			// (sideways).
			if (absinputupdown > absinputsides && inputupdown > 0 && inair == 0) {
				if (limitupdown == 2)
					limitupdown = 0;
				if (limitupdown != 1) {
					direction1 = transform.right.normalized;
					// On desktop, inputupdown 2 lowers speks by 1 and shifts this transform
					// 40*deltaTime along x; Android scales these differently for level 0.
					end_target.position = end_target.position - direction1 * inputupdown;
					direction1 = transform.up.normalized;
					if (ezis_sounds.slide != -1)
						ezis_sounds.slide = 1;
					if (Application.platform == RuntimePlatform.Android) {
						if (Application.loadedLevel == 0) {
							speks -= (inputupdown * 3);
							transform.Translate (8 * Time.deltaTime * inputupdown, 0, 0);
						} else {
							speks -= (inputupdown);
							transform.Translate (6 * Time.deltaTime * inputupdown, 0, 0);
						}
					} else {
						speks -= (inputupdown / 2);
						transform.Translate (20 * Time.deltaTime * inputupdown, 0, 0);
					}
					ezisM.animation.CrossFade ("forward");
					animation.CrossFade ("LtoR");
				}
			} else if (absinputupdown > absinputsides && inputupdown < 0 && inair == 0 && !(speks >= 50)) {
				if (limitupdown == 1)
					limitupdown = 0;
				if (limitupdown != 2) {
					direction1 = transform.right.normalized;
					end_target.position = end_target.position - direction1 * inputupdown;
					direction1 = transform.up.normalized;
					if (ezis_sounds.stretch != -1)
						ezis_sounds.stretch = 1;
					if (Application.platform == RuntimePlatform.Android) {
						if (Application.loadedLevel == 0) {
							speks -= (inputupdown * 3);
							transform.Translate (8 * Time.deltaTime * inputupdown, 0, 0);
						} else {
							speks -= (inputupdown);
							transform.Translate (6 * Time.deltaTime * inputupdown, 0, 0);
						}
					} else {
						speks -= (inputupdown / 2);
						transform.Translate (20 * Time.deltaTime * inputupdown, 0, 0);
					}
					ezisM.animation.CrossFade ("backward");
					animation.CrossFade ("LtoR");
				}
			} else if (absinputupdown < absinputsides && inputsides < 0 && inair == 0) {
				if (ezis_sounds.slide != -1)
					ezis_sounds.slide = 1;
				// Each unit of sideways input moves the pose by 0.03 of the clip; for example, -1
				// gives -0.03.
				animation ["LtoR"].normalizedTime = animation ["LtoR"].normalizedTime + 0.03f * inputsides;
				animation.CrossFade ("LtoR");
				ezisM.animation.CrossFade ("left");
			} else if (absinputupdown < absinputsides && inputsides > 0 && inair == 0) {
				if (ezis_sounds.slide != -1)
					ezis_sounds.slide = 1;
				animation ["LtoR"].normalizedTime = animation ["LtoR"].normalizedTime + 0.03f * inputsides;
				animation.CrossFade ("LtoR");
				ezisM.animation.CrossFade ("right");
			}
		} else if (inair == 0 && startwait == 1 && GUI_elementi.over_click == 1) {
			((LineRenderer)ezis.GetComponent (typeof(LineRenderer))).enabled = false;
			((Bezier)ezis.GetComponent (typeof(Bezier))).enabled = false;
			((ArcBehaviour)ezis.GetComponent (typeof(ArcBehaviour))).enabled = false;
			((camera_idle)kamera.GetComponent (typeof(camera_idle))).enabled = true;
			// Hands control to camera_idle and turns off this script together with the aim
			// components.
			enabled = false;

		}
		if (Input.GetMouseButtonUp (0)) {
			pressed = 0;
			ezisM.animation.CrossFade ("idle");
			absinputupdown = 0;
			absinputsides = 0;
			if (square1)
				square1.tag = "tochange";
		}
		// Launches on release over either tag, but only when grounded, past the start delay,
		// unpaused, outside the flythrough and with any tutorial disabled.
		if (Input.GetMouseButtonUp (0) && Physics.Raycast (ray, out hit)) {
			if (hit.transform.tag == "tochange" || hit.transform.tag == "ezis")
				if (inair == 0 && startwait == 1 && !pause.paused && !camera_flythrough.thisEnabled)
					if (tut && !tut.enabled)
						StartCoroutine (ezis_launch ());
					else if (!tut)
						StartCoroutine (ezis_launch ());
		}
		// Keeps the collision sphere one unit above ezisM every frame.
		collision_sphere.position = ezisM.transform.position;
		Vector3 newSpherePos = collision_sphere.position;
		newSpherePos.y += 1;
		collision_sphere.position = newSpherePos;
		// once stops return_ezi from running again in the same frame; return_ezi itself resets
		// first_collision and once.
		if (ezis_collision.first_collision == 1 && once == 0) {
			once = 1;
			return_ezi ();
		}
		if (!(speks >= 30))
			speks = 30;
		// Shares the current aim pose with other scripts.
		LtoRvalue = animation ["LtoR"].normalizedTime;
	}
}
