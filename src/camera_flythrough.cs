/*
 * Flies the camera from its current place to this object's position, then hands control back.
 * While enabled it slerps kamera toward the target with a growing factor. A Fire1 release or
 * matching the target depth ends the flight once: the camera and parent_dummy snap to the target,
 * and done turns on highscore and GUI_elementi outside level 0, then disables this script after
 * 0.3 s. OnEnable and OnDisable pick tutorial.page from the loaded level and the saved "page"
 * preference, and OnDisable enables tut when a page is chosen.
 */
using System;
using Boo.Lang.Runtime;
	using UnityScript.Lang;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class camera_flythrough : MonoBehaviour
	{
		public Camera kamera;

		public Transform gumija41;

		public Transform ezis;

		public float amount;

		public Transform parent_dummy;

		public Transform collision_sphere;

		public LineRenderer ezisLineRender;

		public Transform thisTransform;

		public int once;

		/// <summary>
		/// Static mirror of this component's enabled state, set in OnEnable and cleared in
		/// OnDisable.
		/// </summary>
		[NonSerialized]
		public static bool thisEnabled;

		public GUI_elementi guielementi;

		public string message = string.Empty;

		[NonSerialized]
		public static bool drawhighScore;

		public int tempPage;

		public tutorial tut;

        public virtual void OnEnable()
        {
            achi05.fail = 0;
            // On level 2, with the tutorial not past page 9 both in memory and in PlayerPrefs, the
            // tutorial goes to page 8; everywhere else it is switched off with -1 during the
            // flight.
            if (Application.loadedLevel == 2 && tutorial.page <= 9 && PlayerPrefs.GetInt("page") <= 9)
            {
                tutorial.page = 8;
            }
            else
            {
                tutorial.page = -1;
            }
            thisEnabled = true;
            // The ezis line renderer stays hidden during the flight; Update shows it again only if
            // rose_collision.rosecount is above 0.
            ezisLineRender = (LineRenderer) ezis.GetComponent(typeof(LineRenderer));
            ezisLineRender.enabled = false;

        }

        public virtual void OnDisable()
        {
            achi05.fail = 0;
            // The saved page decides where the tutorial resumes for each level; for example, on
            // level 3 a saved page of 20 jumps to 25, and 25 or more turns it off.
            tempPage = PlayerPrefs.GetInt("page");
            if (Application.loadedLevel == 2 && tempPage <= 9)
            {
                // The outer test already limits level 2 to pages up to 9, so pages 8 and 9 are
                // kept and lower pages move to 10.
                if (tempPage >= 8 && tempPage < 17)
                {
                    tutorial.page = tempPage;
                }
                else
                {
                    if (tempPage < 8)
                    {
                        tutorial.page = 10;
                    }
                }
            }
            else
            {
                if (Application.loadedLevel == 3)
                {
                    if (tempPage < 25)
                    {
                        tutorial.page = 25;
                    }
                    else
                    {
                        print("disable7");
                        tutorial.page = -1;
                    }
                }
                else
                {
                    if (Application.loadedLevel == 4)
                    {
                        if (tempPage < 30)
                        {
                            tutorial.page = 30;
                        }
                        else
                        {
                            // On level 4 a saved page above 30 matches neither test, so
                            // tutorial.page keeps whatever OnEnable set.
                            if (tempPage == 30)
                            {
                                tutorial.page = tempPage;
                            }
                        }
                    }
                    else
                    {
                        if (Application.loadedLevel == 5)
                        {
                            if (tempPage < 37)
                            {
                                // Level 5 with a saved page under 37 restarts at 32 rather than at
                                // the saved page.
                                tutorial.page = 32;
                            }
                            else
                            {
                                tutorial.page = -1;
                            }
                        }
                        else
                        {
                            if (Application.loadedLevel == 6)
                            {
                                if (tempPage < 45)
                                {
                                    tutorial.page = 39;
                                }
                                else
                                {
                                    print("disable8");
                                    tutorial.page = -1;
                                }
                            }
                            else
                            {
                                if (Application.loadedLevel == 8)
                                {
                                    if (tempPage <= 54)
                                    {
                                        tutorial.page = 54;
                                    }
                                    else
                                    {
                                        // For level 8 this test keeps only page 55, since 54 and
                                        // below were sent to 54 above.
                                        if (tempPage > 54 && tempPage < 56)
                                        {
                                            tutorial.page = tempPage;
                                        }
                                        else
                                        {
                                            tutorial.page = -1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (Application.loadedLevel == 24)
                                    {
                                        if (tempPage >= 59)
                                        {
                                            tutorial.page = 59;
                                        }
                                        else
                                        {
                                            tutorial.page = 57;
                                        }
                                    }
                                    else
                                    {
                                        tutorial.page = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            thisEnabled = false;
            // forceBezier is set only while roses remain and is never cleared here.
            if (rose_collision.rosecount > 0)
            {
                ArcBehaviour.forceBezier = true;
            }
            // Start clears drawhighScore, so it is true only after a flight has ended.
            drawhighScore = true;
            // tut is enabled only for a positive page, so the -1 results leave the tutorial off,
            // and page 0 also counts as off.
            if (tutorial.page > 0)
            {
                tut.enabled = true;
            }

        }

        public virtual void Start()
        {
                ezis_collision.startcolisions = 0;
                achi05.fail = 0;
                starsEffect.firstLaunch = 0;
                drawhighScore = false;
                gumija_control2.inair = -1;
                ezisLineRender = (LineRenderer) ezis.GetComponent(typeof(LineRenderer));
                ezisLineRender.enabled = false;
                thisTransform = transform;
                guielementi = (GUI_elementi) parent_dummy.GetComponent(typeof(GUI_elementi));
                guielementi.enabled = false;
                // Tagged targets are counted only when no object named items_full exists;
                // otherwise the score_system values already set are used as they are.
                if (!GameObject.Find("items_full"))
                {
                    score_system.baloonsleft = GameObject.FindGameObjectsWithTag("baloon").Length;
                    score_system.swatleft = GameObject.FindGameObjectsWithTag("swatB").Length;
                    score_system.clownsLeft = GameObject.FindGameObjectsWithTag("clowns").Length;
                }
                // With nothing left to hit, the objects named varna and static_varna are removed.
                if (score_system.baloonsleft <= 0 && score_system.swatleft <= 0 && score_system.clownsLeft <= 0)
                {
                    UnityEngine.Object.Destroy(GameObject.Find("varna"));
                    UnityEngine.Object.Destroy(GameObject.Find("static_varna"));
                }

        }

        /// <summary>
        /// Started once from Update; the 0.3 s wait delays gumija_control2.inair = 0 and the
        /// disabling of this script, which runs OnDisable.
        /// </summary>
        public virtual System.Collections.IEnumerator done()
        {
                if (Application.loadedLevel != 0)
                {
                    ((highscore) parent_dummy.GetComponent(typeof(highscore))).enabled = true;
                    guielementi.enabled = true;
                }
                ezisLineRender.enabled = false;
                yield return new WaitForSeconds(0.3f);
                gumija_control2.inair = 0;
                enabled = false;

        }

        public virtual void Update()
        {
                if (kamera.transform.position != transform.position)
                {
                    // amount rises by deltaTime/200, so 0.005 per second, and the slerp closes the
                    // gap faster over time; from 0 it reaches a full snap of 1 after about 200 s.
                    kamera.transform.position = Vector3.Slerp(kamera.transform.position, transform.position, amount);
                    amount += Time.deltaTime / 200;
                }
                // Returns unless the flight is unfinished (once is 0) and either Fire1 was just
                // released or the rounded z values match; z values of 12.4 and 11.6 both round to
                // 12 and end the flight.
                if ((!Input.GetButtonUp("Fire1") || once != 0) && (Mathf.Round(transform.position.z) != Mathf.Round(kamera.transform.position.z) || once != 0))
                {
                    return;
                }
                // once makes this ending run a single time, even though done takes 0.3 s to
                // disable the script.
                once = 1;
                kamera.transform.position = thisTransform.position;
                if (ezisLineRender && rose_collision.rosecount > 0)
                {
                    ezisLineRender.enabled = true;
                }
                parent_dummy.transform.position = kamera.transform.position;
                StartCoroutine_Auto(done());
        }
	}
