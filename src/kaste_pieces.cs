/*
 * Registers breakable objects named kaste, muca or bale2 under the "items" holder and adds them to
 * achievement counters. On a qualifying hit the object spawns the pieces prefab at its pose,
 * lowers the counters, raises score and effect flags, and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class kaste_pieces : MonoBehaviour {
	
	public Transform pieces;
	public Transform instance;
	public GameObject items;
	public static Vector3 thisPosition;

	// Use this for initialization
	public virtual void Start () {		
		//do not destroy
		items = GameObject.Find("items");

		// An object that already has a parent, or finds no "items" holder, is destroyed in levels
		// below 114. Destroy waits until the end of the frame, so the counting below still runs
		// for it.
		if(items && transform.parent == null){
			transform.parent = items.transform;
			thisPosition = transform.position;
		} else if(Application.loadedLevel < 114){
			Destroy(this.gameObject);	
		} 		
		
		if(transform.name == "kaste") achi09.boxCount += 1;
		else if(transform.name == "muca") achiStarter.mucas += 1;
		else if(transform.name == "bale2") achiStarter.bales += 1;
	}
	
	public virtual IEnumerator OnCollisionEnter(Collision collision){
		score_system.balooncount = 1;
		baloon_collision.popedBaloons = 1;

		// A hit counts only from the ezis clone once startcolisions is 1, or from the bomb, and in
		// both cases only while bomb_collision.lost is 0.
		if((collision.collider.name == "ezis(Clone)" && ezis_collision.startcolisions == 1 && bomb_collision.lost == 0) || (collision.collider.name == "bomb" && bomb_collision.lost == 0)){
			// Stores the first contact point in a static that piece_colision can read.
			piece_colision.hitpoint = collision.contacts[0].point;
	
			// A relative speed above 20 breaks the object. A hit at 15, for example, breaks it
			// only when hHog is 1 or the collider is the bomb.
			if(collision.relativeVelocity.magnitude > 20 || gumija_control2.hHog == 1 || collision.collider.name == "bomb"){
				if(transform.name == "kaste") achi09.boxCount -= 1;
				
				instance = Instantiate(pieces, transform.position, transform.rotation) as Transform;
				
				instance.localScale = transform.localScale;
				
				baloon_collision.hit = 1;
				
				//decrease the count
				if(transform.name == "kaste") achiStarter.boxes -= 1;
				else if(transform.name == "muca") achiStarter.mucas -= 1;
				else if(transform.name == "bale2") achiStarter.bales -= 1;
				
				// The same flags are raised four times, 0.05 s apart, over 0.15 s in all, because
				// other scripts may clear them between frames.
				if(gumija_control2.hHog == 1 || collision.collider.name == "bomb"){
					score_system.balooncount = 1;
					baloon_collision.popedBaloons = 1;
					score_system.texture = 50;
					batuts.batuts_hit = 1;
					baloon_collision.hit = 1;
					yield return new WaitForSeconds(0.05f);
					score_system.texture = 50;
					batuts.batuts_hit = 1;
					baloon_collision.hit = 1;
					yield return new WaitForSeconds(0.05f);
					score_system.texture = 50;
					batuts.batuts_hit = 1;
					baloon_collision.hit = 1;
					yield return new WaitForSeconds(0.05f);
					score_system.texture = 50;
					batuts.batuts_hit = 1;
					baloon_collision.hit = 1;
				} else ezis_collision.hit_tool = 0;
				
				//if bombs explodes dont add to cb
				if(collision.collider.name == "bomb") score_system.balooncount = 1;
				else score_system.balooncount = 0;
				// Destroyed only after the repeated signals, since a destroyed item's coroutine
				// stops at its next yield.
				Destroy (this.gameObject);
			}
			
		}
	}
}
