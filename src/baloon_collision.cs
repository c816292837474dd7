using UnityEngine;
using System.Collections;

/// <summary>
/// A balloon: tag "baloon" for a red one, "swatB" for a swat one. The flying hedgehog pops it.
/// </summary>
[System.Serializable]
public class baloon_collision : MonoBehaviour
{
	// 1 asks score_system for a score pop-up; score_system.disable clears it.
	[System.NonSerialized]
	public static int hit;
	// Balloons popped in this shot plus one (the x2 apple sets 10); it divides the in-air score
	// tick.
	[System.NonSerialized]
	public static int popedBaloons = 1;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "ezis(Clone)")
		{
			// balooncount is raised before hit, so the pop-up made for this hit reads it: the 2nd
			// and 3rd balloon of a shot give 500 and 1000.
			score_system.balooncount++;
			popedBaloons++;
			if (gameObject.tag == "swatB") score_system.swatleft--;
			else score_system.baloonsleft--;
			achi02.baloonHit = 1;
			achi03.startReg = 1;
			achi07.launchHit = 0;
			ezis_sounds.balonhit = 1;
			hit = 1;
			Destroy(gameObject);
		}
	}
}
