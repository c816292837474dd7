/*
 * Pops the clown part named 02 when ezis or its clone enters this trigger while getBolb.clownhit
 * is false. It marks the hit in shared statics and decreases score_system.clownsLeft. It then
 * hides itself, plays a pop effect at its parent's place and destroys itself.
 */
using System;
using Boo.Lang.Runtime;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class clown_back_collision : MonoBehaviour
	{
		public Transform current_pop;

		public Transform pop;

        public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
        {
                if (other.name == "ezis(Clone)" || other.name == "ezis")
                {
                    if (!getBolb.clownhit && transform.name == "02")
                    {
                        achi03.startReg = 1;
                        bonusLimits.lost = -1;
                        score_system.clownsLeft--;
                        // Once both balloons and clowns are below 1, baloonsleft is forced to -1.
                        if (score_system.baloonsleft < 1 && score_system.clownsLeft < 1)
                        {
                            score_system.baloonsleft = -1;
                        }
                        ezis_sounds.balonhit = 1;
                        ezis_collision.hit_tool = 1;
                        baloon_collision.hit = 1;
                        renderer.enabled = false;
                        current_pop = (Transform) Instantiate(pop, transform.parent.position, transform.parent.rotation);
                        current_pop.transform.localScale = transform.parent.localScale;
                        // The pop copy is stopped at once, played after 0.2 s, and removed 0.3 s
                        // later along with this object.
                        current_pop.animation.Stop();
                        yield return new WaitForSeconds(0.2f);
                        current_pop.animation.Play();
                        UnityEngine.Object.Destroy(current_pop.gameObject, 0.3f);
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }

        }
	}
