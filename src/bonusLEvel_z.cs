/*
 * Runs an endless bonus stage. Each frame it turns the ground and horizon transforms to suggest
 * forward motion. It keeps one obstacle coroutine and one balloon coroutine alive through the
 * spawnState and spawnState2 flags. Fire1 starts a jump while inair is 1, and the hedgehog
 * animation is picked from inair, bonusLimits.lost and TimeCounter.win. Time.timeScale creeps up
 * toward 2, and the coroutine waits are divided by it, so pauses shrink as the run speeds up. A
 * loss arrives from outside through bonusLimits.lost; Update then starts lostScoring once, guarded
 * by once_end, and a later Fire1 reloads bonusLEvel.lvlID.
 */
using System;
using Boo.Lang.Runtime;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class bonusLEvel_z : MonoBehaviour
	{
		public Transform hedgehog;

		public Transform ground;

		public Transform horizont;

		public bool changePos;

		public int draw;

		public float speed;

		public int once;

		public Material transparent;

		public Material originalMat;

		public Material hedgehogArmor;

		public GameObject[] ezis_parts;

		public int state;

		public float baloonInstanceStart;

		public bool flyingup;

		public int movingSpeed;

		public bool ledus;

		public GameObject[] obstackles;

		public GameObject[] spawns;

		public int spawnState;

		public int spawnState2;

		public GameObject boxInstance;

		public GameObject baloonInstance;

		/// <summary>
		/// Set to 1 in Start and to 0 by jump; Update allows a jump and the forward animation only
		/// while it is 1.
		/// </summary>
		[NonSerialized]
		public static int inair;

		public GameObject[] baloons;

		public int once_end;

		public float slowdown;

		public float Yoffset;

		/// <summary>
		/// Static default of 4, written to PlayerPrefs under "difficulty" in OnDestroy.
		/// </summary>
		[NonSerialized]
		public static int difficulty = 4;

		public int lastScore;

		/// <summary>
		/// Stays 0 until enable1 runs 0.2 s after OnEnable, so a Fire1 press arriving with the
		/// scene cannot start a jump.
		/// </summary>
		[NonSerialized]
		public static int once2;

		public loading load;

		public int rand;

        public virtual void OnEnable()
        {
            StartCoroutine_Auto(enable1());
        }

        public virtual System.Collections.IEnumerator enable1()
        {
                yield return new WaitForSeconds(0.2f);
                once2 = 1;

        }

        public virtual void Start()
        {
                // Score at entry; lostScoring writes it back, so a lost bonus run keeps none of
                // the points gained in it.
                lastScore = score_system.totalScore;
                bonusLimits.lost = 0;
                Time.timeScale = 1;
                // The balloon spawn height is taken before any balloon exists; Update bounces each
                // balloon between this height and 25 units below it.
                baloonInstanceStart = spawns[0].transform.position.y;
                slowdown = 1;
                once_end = 0;
                inair = 1;
                bonusLEvel.inBonusLevel = 1;
                speed = 1;
                // Because state is assigned 2 right before the test, this Start takes the state ==
                // 2 branch: hHog is set and ezis_parts[2] is hidden.
                state = 2;
                if (state == 1)
                {
                    ezis_parts[0].renderer.enabled = false;
                    ezis_parts[1].renderer.enabled = false;
                    ezis_parts[2].renderer.enabled = true;
                }
                else
                {
                    if (state == 2)
                    {
                        gumija_control2.hHog = 1;
                        ezis_parts[2].renderer.enabled = false;
                    }
                    else
                    {
                        if (state == 3)
                        {
                            ezis_parts[0].renderer.enabled = false;
                            ezis_parts[1].renderer.enabled = false;
                            ezis_parts[2].renderer.enabled = true;
                            hedgehog.Find("Hedgehog").renderer.material = transparent;
                            getBolb.clownhit = true;
                        }
                    }
                }
                once = 0;
        }

        public virtual void OnDestroy()
        {
                PlayerPrefs.SetInt("difficulty", difficulty);
        }

        public virtual System.Collections.IEnumerator winScoring()
        {
                TimeCounter.win = 1;
                once = 1;
                // WaitForSeconds counts scaled time, so dividing by Time.timeScale shortens the
                // wait as the game speeds up; at timeScale 2 this pause is 0.04 scaled seconds,
                // which is 0.02 s of real time.
                yield return new WaitForSeconds(0.08f / Time.timeScale);
                ezis_collision.hit_tool = 1;
                baloon_collision.hit = 1;
                yield return new WaitForSeconds(2 / Time.timeScale);
                bonusLEvel.ravenStatus = 1;
                GUI_elementi.lives = 3;
                ((loading) GetComponent(typeof(loading))).enabled = true;
                // The win path reloads bonusLEvel.lvlID with lives reset to 3 and ravenStatus set
                // to 1.
                Application.LoadLevel(bonusLEvel.lvlID);

        }

        public virtual System.Collections.IEnumerator lostScoring()
        {
                // Only restores lives and score after the pause; it loads no level itself, because
                // the reload waits for Fire1 in Update.
                yield return new WaitForSeconds(2 / Time.timeScale);
                loading.picture = 0;
                GUI_elementi.lives = 3;
                score_system.totalScore = lastScore;

        }

        public virtual System.Collections.IEnumerator SpawnBox()
        {
                // Random.Range(0, 100) gives 0..99, and % 4 folds it to 0..3, so obstackles needs
                // at least four entries; for example, 57 % 4 = 1 picks obstackles[1].
                rand = UnityEngine.Random.Range(0, 100) % 4;
                // Set before the first wait so Update does not start a second SpawnBox meanwhile,
                // and cleared only after the box is destroyed, so at most one box coroutine runs.
                spawnState = 1;
                yield return new WaitForSeconds(0.5f / Time.timeScale);
                boxInstance = (GameObject)Instantiate(obstackles[rand], spawns[1].transform.position, spawns[1].transform.rotation);
                ledus = false;
                // Instantiate appends "(Clone)" to the prefab name, so this matches the prefab
                // StoneGroup006; that one gets ice_piece_collision and keeps its size, while the
                // others are scaled by the integer 4 or 5.
                if (boxInstance.name == "StoneGroup006(Clone)")
                {
                    boxInstance.AddComponent(typeof(ice_piece_collision));
                    // ledus is read by SpawnBaloon to narrow the balloon choice.
                    ledus = true;
                }
                else
                {
                    boxInstance.transform.localScale = boxInstance.transform.localScale * UnityEngine.Random.Range(4, 6);
                }
                yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1) / Time.timeScale);
                // Once parented to ground, the box turns with the ground that Update rotates, so
                // it moves with the scenery until it is destroyed 2 s later.
                boxInstance.transform.parent = ground;
                yield return new WaitForSeconds(2 / Time.timeScale);
                UnityEngine.Object.Destroy(boxInstance);
                spawnState = 0;

        }

        public virtual System.Collections.IEnumerator SpawnBaloon()
        {
                // The integer overload makes Yoffset a whole number from -10 to 39, so a balloon
                // starts between 10 units above and 39 units below spawns[0].
                Yoffset = UnityEngine.Random.Range(-10, 40);
                spawnState2 = 1;
                // Integer Range excludes its top value: without ice it picks from baloons[0..5],
                // and with ice from baloons[0..4], so baloons needs six entries and baloons[5]
                // never appears alongside ice.
                baloonInstance = (GameObject)Instantiate(!ledus ? baloons[UnityEngine.Random.Range(0, 6)] : baloons[UnityEngine.Random.Range(0, 5)], new Vector3(spawns[0].transform.position.x, spawns[0].transform.position.y - Yoffset, spawns[0].transform.position.z), spawns[0].transform.rotation);
                // Speed is 10..99 units per second; the varna clone is cut to a third by integer
                // division, so 50 becomes 16.
                movingSpeed = UnityEngine.Random.Range(10, 100);
                if (baloonInstance.name == "varna(Clone)")
                {
                    movingSpeed = movingSpeed / 3;
                }
                flyingup = false;
                baloonInstance.transform.localScale = baloonInstance.transform.localScale * UnityEngine.Random.Range(3, 5);
                yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1) / Time.timeScale);
                // The balloon may be destroyed by a hit during the wait, so it is reparented only
                // if it still exists.
                if (baloonInstance)
                {
                    baloonInstance.transform.parent = ground;
                }
                yield return new WaitForSeconds(2 / Time.timeScale);
                UnityEngine.Object.Destroy(baloonInstance);
                spawnState2 = 0;

        }

        public virtual System.Collections.IEnumerator jump()
        {
                inair = 0;
                // Adds 100 × timeScale upward, then after the wait subtracts 160 × timeScale,
                // which leaves a net downward push of 60 at a steady timeScale of 1.
                hedgehog.rigidbody.velocity = hedgehog.rigidbody.velocity + Vector3.up * 100 * Time.timeScale;
                yield return new WaitForSeconds(0.5f / Time.timeScale);
                hedgehog.rigidbody.velocity = hedgehog.rigidbody.velocity - Vector3.up * 160 * Time.timeScale;

        }

        public virtual void Update()
        {
                // After a loss, Fire1 restarts the bonus level; clearing enabled stops later
                // Update calls but not the rest of this frame.
                if (Input.GetButtonDown("Fire1") && bonusLimits.lost == 1)
                {
                    enabled = false;
                    Application.LoadLevel(bonusLEvel.lvlID);
                    ((loading) GetComponent(typeof(loading))).enabled = true;
                    bonusLimits.lost = 0;
                }
                // Balloon bobbing: it sinks at movingSpeed to 25 below baloonInstanceStart, then
                // flyingup flips and it rises back; from a start of 100 it goes down to 75 and
                // back.
                if (baloonInstance && TimeCounter.win != 1)
                {
                    hedgehog.animation.CrossFade("idle");
                    if (!(baloonInstance.transform.position.y <= baloonInstanceStart - 25) && !flyingup)
                    {
                        Vector3 loweredPosition = baloonInstance.transform.position;
                        loweredPosition.y -= movingSpeed * Time.deltaTime;
                        baloonInstance.transform.position = loweredPosition;
                    }
                    else
                    {
                        if (!(baloonInstance.transform.position.y >= baloonInstanceStart) && flyingup)
                        {
                            Vector3 raisedPosition = baloonInstance.transform.position;
                            raisedPosition.y += movingSpeed * Time.deltaTime;
                            baloonInstance.transform.position = raisedPosition;
                        }
                    }
                    // The direction flag is switched after the move, so the step that crosses a
                    // bound finishes before the balloon reverses.
                    if (!(baloonInstance.transform.position.y >= baloonInstanceStart - 25))
                    {
                        flyingup = true;
                    }
                    else
                    {
                        if (!(baloonInstance.transform.position.y <= baloonInstanceStart))
                        {
                            flyingup = false;
                        }
                    }
                }
                // Grows by deltaTime/100 per frame until it reaches 2; deltaTime is itself scaled,
                // so going from 1 to 2 takes about 69 s of real time (100 × ln 2).
                if (!(Time.timeScale >= 2))
                {
                    Time.timeScale += Time.deltaTime / 100;
                }
                // Each spawn coroutine restarts as soon as the previous one clears its flag, and
                // none start after a win or a loss.
                if (spawnState == 0 && TimeCounter.win != 1 && bonusLimits.lost != 1)
                {
                    StartCoroutine_Auto(SpawnBox());
                }
                if (spawnState2 == 0 && TimeCounter.win != 1 && bonusLimits.lost != 1)
                {
                    StartCoroutine_Auto(SpawnBaloon());
                }
                if (Input.GetButtonDown("Fire1") && inair == 1 && once2 == 1 && TimeCounter.win != 1 && bonusLimits.lost != 1)
                {
                    StartCoroutine_Auto(jump());
                }
                // The animation choice is ordered: forward while inair is 1, flap while it is 0,
                // idle on a win, roll on a loss; a lost value of -1 passes the <= 0 tests like 0.
                if (inair == 1 && bonusLimits.lost <= 0 && TimeCounter.win != 1)
                {
                    hedgehog.animation["flap"].layer = -1;
                    hedgehog.animation["forward"].layer = 1;
                    hedgehog.animation.CrossFade("forward");
                }
                else
                {
                    if (bonusLimits.lost <= 0 && inair == 0 && TimeCounter.win != 1)
                    {
                        hedgehog.animation["flap"].layer = 1;
                        hedgehog.animation["forward"].layer = -1;
                        hedgehog.animation.CrossFade("flap");
                    }
                    else
                    {
                        if (TimeCounter.win == 1)
                        {
                            hedgehog.animation["flight"].layer = -1;
                            hedgehog.animation["flap"].layer = -1;
                            hedgehog.animation["forward"].layer = -1;
                            hedgehog.animation.CrossFade("idle");
                        }
                        else
                        {
                            if (bonusLimits.lost == 1)
                            {
                                // slowdown grows every lost frame and divides the rotation below,
                                // so scrolling fades; after 2 s lost it is 3, and the ground turns
                                // at a third of its speed.
                                slowdown += Time.deltaTime;
                                // once_end lets the loss setup, including starting lostScoring,
                                // run on one frame only, while the roll crossfade repeats every
                                // frame.
                                if (once_end == 0)
                                {
                                    bonusLimits.lost = 1;
                                    TimeCounter.winTime = Time.time;
                                    StartCoroutine_Auto(lostScoring());
                                    hedgehog.animation["flight"].layer = -1;
                                    hedgehog.animation["flap"].layer = -1;
                                    hedgehog.animation["forward"].layer = -1;
                                    Vector3 velocity = hedgehog.rigidbody.velocity;
                                    velocity.y = -1;
                                    hedgehog.rigidbody.velocity = velocity;
                                }
                                once_end = 1;
                                hedgehog.animation.CrossFade("roll");
                            }
                        }
                    }
                }
                if (TimeCounter.win != 1)
                {
                    // Each frame turns deltaTime × 20 × timeScale / slowdown degrees; at timeScale
                    // 2 and slowdown 1 that is 40 degrees per scaled second.
                    ground.Rotate(0, 0, -(Time.deltaTime * 20 * Time.timeScale) / slowdown);
                    horizont.Rotate(0, 0, -(Time.deltaTime * 20 * Time.timeScale) / slowdown);
                }
        }
	}
