/*
 * Animates the hedgehog on the world-select screen using two phases: 0 at home and 1 away. Picking
 * world 2 (desert) in phase 0 plays "blow" and pushes the hedgehog along -z until switchPhase
 * moves it to phase 1. Picking world 0 or 1 in phase 1 plays "forward" and moves it along +z, then
 * returns to phase 0 and snaps it back to thisPosition. The call flag stays 1 while switchPhase
 * waits, so Update starts only one coroutine per move.
 */
using UnityEngine;
using System.Collections;

public class levelAnimation : MonoBehaviour {

	public GameObject hedgehog;
	public GameObject glassesUp;
	public GameObject glassesDown;

	public int once;
	public int phase;
	public int call;
	public Vector3 thisPosition;

	public GameObject duststorm;
	public GameObject snowStorm;

	public Renderer dustR;
	public Renderer snowR;
	public int idleCount;
    public Material characterMaterial;

	public virtual IEnumerator switchPhase(){

		//go down
		if(phase == 0){
			glassesUp.renderer.enabled = false;
			glassesDown.renderer.enabled = true;
			call = 1;
			// The hedgehog moves 3 units per second for these 2 s, about 6 units in all. The
			// return leg moves 5 units per second for 1.2 s, also about 6, so the two legs roughly
			// cancel before the snap back.
			yield return new WaitForSeconds(2);
			phase += 1;
			call = 0;
		}else if(phase == 1){
			call = 1;
			yield return new WaitForSeconds(1.2f);

			phase -= 1;
			call = 0;
			hedgehog.animation.CrossFade("tired");
			// idleCount stays 1 for 1.5 s, which stops the world-0 branch in Update from
			// crossfading straight to "idle" over "tired".
			StartCoroutine(waitForIdle());
			//glasses go up
			glassesUp.renderer.enabled = true;
			glassesDown.renderer.enabled = false;


			//set position to original
			hedgehog.transform.position = thisPosition;
		}
	}

	public virtual IEnumerator waitForIdle(){
		idleCount = 1;
		yield return new WaitForSeconds(1.5f);
		idleCount = 0;
	}

	// Update is called once per frame
	public virtual void Update () {
		if(level_change.worldPick == 2 && phase == 0 && worldSelection.desertBought == 1){
			
			if(call == 0){
				dustR.enabled = true;
				snowR.enabled = false;
				hedgehog.animation.CrossFade("blow");
				StartCoroutine(switchPhase());
			}
			
			hedgehog.transform.Translate(0, 0, -Time.deltaTime * 3,  Space.World);
			
		}else if(level_change.worldPick == 0 && phase == 1){		
			if(call == 0){
				dustR.enabled = false;
				snowR.enabled = false;
				hedgehog.animation.CrossFade("forward");
				StartCoroutine(switchPhase());
			}
			
			hedgehog.transform.Translate(0, 0, Time.deltaTime * 5,  Space.World);
			
		}else if(level_change.worldPick == 1 && phase == 1 && worldSelection.winterBought == 1){
			if(call == 0){
				dustR.enabled = false;
				snowR.enabled = true;
				hedgehog.animation.CrossFade("forward");
				StartCoroutine(switchPhase());
			}
			
			hedgehog.transform.Translate(0, 0, Time.deltaTime * 5, Space.World);
			
		}else if(level_change.worldPick == 1 && phase == 0 && worldSelection.winterBought == 1){
			dustR.enabled = false;
			snowR.enabled = true;
			
			hedgehog.animation.CrossFade("freeze");
			
		}else if(level_change.worldPick == 0 && phase == 0){
			dustR.enabled = false;
			snowR.enabled = false;
			if(idleCount == 0) hedgehog.animation.CrossFade("idle");
        }
    }
	
}
