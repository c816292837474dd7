/*
 * Flags a bonus-level loss: an object named ezis entering this trigger sets the shared static lost
 * to 1, and Start clears it.
 */
using System;
using Boo.Lang.Runtime;
	using Boo.Lang;
	using UnityEngine;
	[Serializable]
	public class bonusLimits : MonoBehaviour
	{
		[NonSerialized]
		public static int lost;

        public virtual void Start()
        {
                lost = 0;

        }

        public virtual void Update()
        {

        }

        public virtual void OnTriggerEnter(Collider other)
        {
                if (other.name == "ezis")
                {
                    lost = 1;
                }
        }
	}
