using System;
using UnityEngine;
using Xunit;

// Rules of the bonus levels, through the game's own scripts in this process.
public class RulesBonus
{
	static float Angle(float a) { return Math.Abs(Mathf.Repeat(a + 180, 360) - 180); }

	[Theory]
	[InlineData(29, 0)]
	[InlineData(95, 120)]
	[InlineData(331, 0)]
	public void Desert_pipe_snaps_to_the_nearest_sixty_degrees(float from, float to)
	{
		GameObject pipe = new GameObject("pipe") { tag = "truba" };
		pipe.transform.eulerAngles = new Vector3(0, 0, from);
		GameObject turner = new GameObject("turner");
		turner.AddComponent<RoteTrubu>().Parbaude();
		float z = pipe.transform.eulerAngles.z;
		UnityEngine.Object.DestroyImmediate(pipe);
		UnityEngine.Object.DestroyImmediate(turner);
		Assert.True(Angle(z - to) < 0.1f, "z = " + z);
	}
}
