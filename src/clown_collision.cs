/*
 * Controls a clown that dodges ezis(Clone) unless getBolb.clownhit is set, and pops when it is. A
 * dodge picks one of four moves and runs it outward for 0.5 s with move = 1, then back for 0.5 s
 * with move = -1; Update turns these into mirrored rotations and world-x translations. After the
 * dodge it clears the rotation's z and re-enables the child 02's collider a second later. With
 * clownhit set, a touch counts the clown as popped, updates score and achievement statics, and
 * destroys the object after the pop effect starts.
 */
using System;
using Boo.Lang.Runtime;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class clown_collision : MonoBehaviour
	{
		public int move;

		public int direction;

		public int distance;

		/// <summary>
		/// Spin rate of the dodge in degrees per second, replaced by a value from 200 to 399 on
		/// each dodge.
		/// </summary>
		public int Rotation = 100;

		public Transform pop;

		public Transform current_pop;

		public Transform clown;

        public virtual void Start()
        {
                clown = transform.Find("02");
                animation["idle"].speed = 2;
                achiStarter.clownBaloons++;

        }

        public virtual System.Collections.IEnumerator evade()
        {
                achi11.lost = 1;
                // Integer ranges exclude their top value: direction 0..3 picks one of Update's
                // four branches, Rotation is 200..399 and distance is 55..59 units per second.
                direction = UnityEngine.Random.Range(0, 4);
                Rotation = UnityEngine.Random.Range(200, 400);
                distance = UnityEngine.Random.Range(55, 60);
                // The child collider stays off for the whole dodge and 1 s after it; the clown
                // check covers the child being destroyed meanwhile.
                clown.collider.enabled = false;
                move = 1;
                gumija_control2.camera_state = 1;
                yield return new WaitForSeconds(0.5f);
                move = -1;
                yield return new WaitForSeconds(0.5f);
                gumija_control2.camera_state = 0;
                move = 0;
                // The out and back legs use equal times and opposite rates, so the clown ends near
                // its start; then only the quaternion's z component is cleared.
                Quaternion rotation = transform.rotation;
                rotation.z = 0;
                transform.rotation = rotation;
                yield return new WaitForSeconds(1);
                if (clown)
                {
                    clown.collider.enabled = true;
                }

        }

        public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
        {
                // A dodge starts only while idle (move 0) and only on the object named Clown; with
                // clownhit set, the second branch pops the clown instead.
                if (other.name == "ezis(Clone)" && move == 0 && !getBolb.clownhit && transform.name == "Clown")
                {
                    StartCoroutine_Auto(evade());
                }
                else
                {
                    if (getBolb.clownhit && other.name == "ezis(Clone)" && move == 0)
                    {
                        // Counted once: a later touch before the clown is gone does nothing.
                        collider.enabled = false;
                        achi03.startReg = 1;
                        achi07.launchHit = 0;
                        score_system.clownsLeft--;
                        // When the last clown is gone, starsEffect is triggered with ydivision
                        // 1.5.
                        if (score_system.clownsLeft <= 0)
                        {
                            starsEffect.ydivision = 1.5f;
                            starsEffect.firstLaunch = 1;
                        }
                        if (score_system.baloonsleft < 1 && score_system.clownsLeft < 1)
                        {
                            score_system.baloonsleft = -1;
                        }
                        clown.renderer.enabled = false;
                        current_pop = (Transform) Instantiate(pop, transform.position, transform.rotation);
                        current_pop.transform.localScale = transform.localScale;
                        current_pop.animation.Stop();
                        yield return new WaitForSeconds(0.2f);
                        current_pop.animation.Play();
                        // The same hit flags are written three times, 0.05 s apart, before the pop
                        // copy and this object are destroyed.
                        ezis_collision.hit_tool = 3;
                        baloon_collision.hit = 1;
                        ezis_sounds.balonhit = 1;
                        yield return new WaitForSeconds(0.05f);
                        ezis_collision.hit_tool = 3;
                        baloon_collision.hit = 1;
                        yield return new WaitForSeconds(0.05f);
                        ezis_collision.hit_tool = 3;
                        baloon_collision.hit = 1;
                        UnityEngine.Object.Destroy(current_pop.gameObject, 0.3f);
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }

        }

        public virtual void Update()
        {
                // Direction 0 and 1 spin on z in opposite senses and slide toward +x, 2 spins on y
                // and slides toward +x, and 3 spins on y the other way and slides toward -x.
                if (move == 1)
                {
                    if (direction == 0)
                    {
                        transform.Rotate(0, 0, -Rotation * Time.deltaTime, Space.Self);
                        transform.Translate(distance * Time.deltaTime, 0, 0, Space.World);
                    }
                    else
                    {
                        if (direction == 1)
                        {
                            transform.Rotate(0, 0, Rotation * Time.deltaTime, Space.Self);
                            transform.Translate(distance * Time.deltaTime, 0, 0, Space.World);
                        }
                        else
                        {
                            if (direction == 2)
                            {
                                transform.Rotate(0, -Rotation * Time.deltaTime, 0, Space.Self);
                                transform.Translate(distance * Time.deltaTime, 0, 0, Space.World);
                            }
                            else
                            {
                                if (direction == 3)
                                {
                                    transform.Rotate(0, Rotation * Time.deltaTime, 0, Space.Self);
                                    transform.Translate(-distance * Time.deltaTime, 0, 0, Space.World);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The return leg applies the negation of each outward step; for example,
                    // direction 3 goes back with -Rotation on y and +distance on x.
                    if (move == -1)
                    {
                        if (direction == 0)
                        {
                            transform.Rotate(0, 0, Rotation * Time.deltaTime, Space.Self);
                            transform.Translate(-distance * Time.deltaTime, 0, 0, Space.World);
                        }
                        else
                        {
                            if (direction == 1)
                            {
                                transform.Rotate(0, 0, -Rotation * Time.deltaTime, Space.Self);
                                transform.Translate(-distance * Time.deltaTime, 0, 0, Space.World);
                            }
                            else
                            {
                                if (direction == 2)
                                {
                                    transform.Rotate(0, Rotation * Time.deltaTime, 0, Space.Self);
                                    transform.Translate(-distance * Time.deltaTime, 0, 0, Space.World);
                                }
                                else
                                {
                                    if (direction == 3)
                                    {
                                        transform.Rotate(0, -Rotation * Time.deltaTime, 0, Space.Self);
                                        transform.Translate(distance * Time.deltaTime, 0, 0, Space.World);
                                    }
                                }
                            }
                        }
                    }
                }
        }
	}
