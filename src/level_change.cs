/*
 * Re-skins the scene for the chosen world. Each worldPick value (0, 1 or 2) applies its horizon,
 * ground, arch and door materials and shows one of tree, igla or salmu_maaja. The static done flag
 * makes each change apply once, and any other worldPick value does nothing.
 */
using UnityEngine;

public class level_change : MonoBehaviour {

	public static int worldPick;
	public static int done;
	public int i;
	public GameObject ground;
	public GameObject[] doors;
	public GameObject tree;
	public GameObject igla;
	public GameObject arka;
	public GameObject salmu_maaja;
	public GameObject[] horizons;

	public Material[] groundM;
	public Material[] horizonsM;
	public Material[] doorsM;
	public Material[] arkasM;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(worldPick == 0 && done == 0){
			// Nothing here resets done, so a later worldPick takes effect only after done is set
			// back to 0.
			done = 1;

			// The horizon index runs opposite to the world index (0 uses 2, 2 uses 0), while
			// ground, arch and doors use the world index directly. Each material array therefore
			// needs three entries, and horizons needs two.
			horizons[0].renderer.material = horizonsM[2];
			horizons[1].renderer.material = horizonsM[2];

			igla.renderer.enabled = false;
			salmu_maaja.renderer.enabled = false;
			tree.renderer.enabled = true;

			ground.renderer.material = groundM[0];
			arka.renderer.material = arkasM[0];

			i = 0;
			// Every door gets the same material for the world.
			for(;i<doors.Length; i++) doors[i].renderer.material = doorsM[0];

		}else if(worldPick == 1 && done == 0){
			done = 1;

			horizons[0].renderer.material = horizonsM[1];
			horizons[1].renderer.material = horizonsM[1];

			igla.renderer.enabled = true;
			salmu_maaja.renderer.enabled = false;
			tree.renderer.enabled = false;

			ground.renderer.material = groundM[1];
			arka.renderer.material = arkasM[1];

			i = 0;
			for(;i<doors.Length; i++) doors[i].renderer.material = doorsM[1];
		}else if(worldPick == 2 && done == 0){
			done = 1;

			horizons[0].renderer.material = horizonsM[0];
			horizons[1].renderer.material = horizonsM[0];

			igla.renderer.enabled = false;
			salmu_maaja.renderer.enabled = true;
			tree.renderer.enabled = false;

			ground.renderer.material = groundM[2];
			arka.renderer.material = arkasM[2];

			i = 0;
			for(;i<doors.Length; i++) doors[i].renderer.material = doorsM[2];
		}
	}
}
