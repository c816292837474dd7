/*
 * Drives broken fragments. Start flings the fragment with a random velocity, turns on fading and
 * pulses the hit flags three times, 0.2 s apart. Update fades alpha to 0 and then destroys the
 * fragment. When no lives remain, moving fragments also feed score_system.sleep.
 */
using UnityEngine;
using System.Collections;

public class piece_colision : MonoBehaviour {

	public float alpha_value;
	public static Vector3 hitpoint;
	public int fade;
	public int randomnum;

	public piece_colision(){
		alpha_value = 1;
	}

	public virtual IEnumerator Start () {
		StartCoroutine(collisionWait());

		// The int overload gives -15 to 14 on each axis, so after the ×3 each component lies
		// between -45 and 42.
		if(rigidbody) rigidbody.velocity = new Vector3(Random.Range(-15, 15), Random.Range(-15, 15), Random.Range(-15, 15)) * 3;

		// With alpha at -1, neither Update branch applies, so a fragment not named "piece" never
		// fades or self-destructs.
		if(transform.name != "piece") alpha_value = -1;
		fade = 1;

		baloon_collision.hit = 1;
		ezis_collision.hit_tool = 0;
		yield return new WaitForSeconds(0.2f);
		
		baloon_collision.hit = 1;
		ezis_collision.hit_tool = 0;
		yield return new WaitForSeconds(0.2f);
		
		baloon_collision.hit = 1;
		ezis_collision.hit_tool = 0;
	}
	
	public virtual IEnumerator collisionWait(){
		yield return new WaitForSeconds(1);
		ezis_collision.startcolisions = 1;
	}

	/// <summary>
	/// Update starts one of these every frame while fading. After the first 1 s, one finishes each
	/// frame, so alpha drops by about one frame time per frame and fades from 1 to 0 in roughly a
	/// second.
	/// </summary>
	public virtual IEnumerator fadeout(){
		yield return new WaitForSeconds(1);
		alpha_value -= Time.deltaTime;
	}
	
	// Update is called once per frame
	public virtual void Update (){
		if(!(alpha_value <= 0) && fade == 1){
			Color c = renderer.material.color;
			c.a = alpha_value;
			renderer.material.color = c;
			StartCoroutine(fadeout());
		}else if(alpha_value != -1 && fade == 1){
			Destroy(this.gameObject);
		} 

		// A moving fragment adds 1 to sleep and sets time1 to 0.3. A sleeping one sets sleep to 5,
		// which ends the counting for all fragments.
		if(GUI_elementi.lives == 0 && score_system.sleep < 5 && rigidbody){
			if(rigidbody.IsSleeping()) score_system.sleep = 5;
			else {
				score_system.sleep += 1;
				score_system.time1 = 0.3f;
			}
		}
	}
}
