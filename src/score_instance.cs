/*
 * Sets up a floating score popup. Awake picks the 500, 1000 or 50 texture from the balloon count,
 * ezis_collision.hit_tool and batuts.batuts_hit, and stores the value in score_system.texture for
 * score_system.disable to credit. Otherwise it stores 100 and keeps the renderer's texture. Update
 * drifts and spins the popup.
 */
using UnityEngine;

public class score_instance : MonoBehaviour {

    public int awakened = 1;
    public int random_rotation;
    public Texture texture50;
    public Texture texture500;
    public Texture texture1000;
    public int random_position;
   
    
    // Use this for initialization
    public void Awake () {
	ezis_sounds.ting = 1;
	ezis_sounds.cling = 1;
    awakened = 1;
	random_rotation = Random.Range(-4, 5);
	// Integer Random.Range excludes the upper bound, so random_position is always 1 and
	// random_rotation falls in -4 to 4.
	random_position = Random.Range(1, 2);
	
	// The 500 check comes first, so a balloon count of 2 wins over hit_tool 1. Both branches need
	// batuts_hit to be 0.
	if (score_system.balooncount == 2 || ezis_collision.hit_tool == 3) if (batuts.batuts_hit == 0) {
		renderer.material.mainTexture = texture500;
		score_system.texture = 500;
		return;
    }
	if (score_system.balooncount == 3 || ezis_collision.hit_tool == 1) if (batuts.batuts_hit == 0 && ezis_collision.hit_tool != 2){
		renderer.material.mainTexture = texture1000;
		score_system.texture = 1000;
		return;
	}
	if  (batuts.batuts_hit == 1 || ezis_collision.hit_tool == 2) {
		renderer.material.mainTexture = texture50;
		score_system.texture = 50;
	}
	else score_system.texture = 100;

    } 

    public void Update () {
        if (awakened == 1) {
		
		transform.Translate (random_rotation * Time.deltaTime, Time.deltaTime * random_position,     -1 * Time.deltaTime * random_position);
		transform.Rotate(random_rotation * -10* Time.deltaTime, random_rotation * 10* Time.deltaTime, random_rotation * 20 * Time.deltaTime);
        } 
    }
}
