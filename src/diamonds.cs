/*
 * A spinning diamond pickup whose collected state persists in PlayerPrefs as a comma-separated
 * string, with one entry per level starting at loaded level 2. Start destroys the diamond if its
 * entry is "0". Picking it up with ezis(Clone) adds 3 to shop.moneySN, marks the entry "0",
 * rewrites the string and signals a pop through shared statics.
 */
using System;
using Boo.Lang.Runtime;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class diamonds : MonoBehaviour
	{
		public Transform thisTransform;

		public string diamondsString;

		[NonSerialized]
		public static string[] diamondID;

        public virtual void Start()
        {
                thisTransform = transform;
                diamondsString = PlayerPrefs.GetString("diamonds");
                diamondID = diamondsString.Split(new [] {char.Parse(",")});
                diamondsString = string.Empty;
                // Level 2 maps to index 0 and level 5 to index 3, so the stored string needs at
                // least loadedLevel - 1 comma-separated fields.
                if (diamondID[Application.loadedLevel - 2] == "0")
                {
                    UnityEngine.Object.Destroy(gameObject);
                }

        }

        public virtual void Update()
        {
                thisTransform.Rotate(0, 0, Time.deltaTime * 50);
        }

        public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
        {
                if (other.name == "ezis(Clone)")
                {
                    achi01.diamondPick = 1;
                    shop.moneySN += 3;
                    PlayerPrefs.SetInt("money", shop.moneySN);
                    diamondID[Application.loadedLevel - 2] = "0";
                    // Rebuilds the string from the first 113 entries, each followed by a comma, so
                    // diamondID must hold at least 113; the trailing comma gives an empty extra
                    // field on the next Split.
                    for (int i = 0; i < 113; i++)
                    {
                        diamondsString = RuntimeServices.op_Addition(diamondsString, RuntimeServices.op_Addition(diamondID[i], ","));
                    }
                    PlayerPrefs.SetString("diamonds", diamondsString);
                    score_system.balooncount = 1;
                    baloon_collision.popedBaloons = 1;
                    ezis_collision.hit_tool = 0;
                    baloon_collision.hit = 1;
                    yield return new WaitForSeconds(0.04f);
                    ezis_collision.hit_tool = 0;
                    baloon_collision.hit = 1;
                    yield return new WaitForSeconds(0.04f);
                    ezis_collision.hit_tool = 0;
                    baloon_collision.hit = 1;
                    UnityEngine.Object.Destroy(gameObject);
                }

        }
	}
