/*
 * A full-screen loading image is drawn while enabled. Enabling resets tutorial.page, turns the
 * tutorial off or destroys its clone, and raises the load and Bezier.loading flags, which
 * disabling clears. In the "start" scene it loads scene index 1.
 */
using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour
{
	public Texture2D levelLS;
	[System.NonSerialized]
	public static int load;
	[System.NonSerialized]
	public static int picture;
	[System.NonSerialized]
	public static int season;
	public tutorial tut;
	
	public virtual void OnEnable()
	{
		tutorial.page = -1;
		if(tut)
		{
			tut.enabled=false;
		}
		else
		{
			Destroy(GameObject.Find("tutorial(Clone)"));
		}
		load=1;
		Bezier.loading=1;
	}
	
	public virtual void OnDisable()
	{
		Bezier.loading=0;
		load=0;
	}
	
	public virtual void Start()
	{
		season=0;
		if(Application.loadedLevelName=="start")
		{
			Application.LoadLevel(1);
		}
		else
		{
			starsEffect.forcedisable=1;
		}
	}
	
	public virtual void Update()
	{
		if(tut)
		{
			// Keeps the tutorial disabled on every frame.
			tut.enabled=false;
		}
	}
	
	public virtual void OnGUI()
	{
		// A depth of -5 draws this image in front of GUI that uses a higher depth.
		GUI.depth=-5;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelLS);
	}
}
