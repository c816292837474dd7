/*
 * Keeps a single "items" holder. When "items_full" exists, an object named "items" destroys itself
 * and any other renames itself to "items" after 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class item_save : MonoBehaviour {

	public static int dontDestroy;

	// Use this for initialization
	public virtual void Start () {
		dontDestroy = 0;
		// Detaching from the parent makes this a root object.
		transform.parent = null;
		if(GameObject.Find("items_full")){
			waitForDontDestroy();
			if(transform.name == "items") Destroy(this.gameObject);
			else StartCoroutine(WaitAndRename());
		}
	}

	//renames items object
	public virtual IEnumerator WaitAndRename(){
		yield return new WaitForSeconds(0.2f);
		transform.name = "items";
	}
	
	public virtual void waitForDontDestroy(){
		dontDestroy = 1;
	}
}
