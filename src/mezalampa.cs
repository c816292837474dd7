/*
 * Adds a Rigidbody when the ezis clone or a "static"-tagged collider touches this object, so it
 * starts falling; the check prevents adding a second one.
 */
using UnityEngine;

public class mezalampa : MonoBehaviour {

	public virtual void OnCollisionEnter(Collision collision) {
		if(collision.collider.name == "ezis(Clone)"  ||  collision.collider.tag == "static"){
			if(!GetComponent("Rigidbody"))this.gameObject.AddComponent("Rigidbody");
		}
	}
}
