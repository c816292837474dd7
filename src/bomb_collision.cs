using UnityEngine;
using System.Collections;

/// <summary>
/// A bomb: the flying hedgehog touching it loses the round.
/// </summary>
[System.Serializable]
public class bomb_collision : MonoBehaviour
{
	// 1 once the bomb went off: score_system ends the round as lost and kaste_pieces no longer
	// breaks.
	[System.NonSerialized]
	public static int lost;

	public virtual void Start()
	{
		lost = 0;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "ezis(Clone)") lost = 1;
	}
}
