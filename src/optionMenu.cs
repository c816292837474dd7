using UnityEngine;
using System.Collections;

/// <summary>
/// Options overlay of the main menu and of the pause menu: a gyroscope and a sound on/off button
/// at the left edge. The owners enable and disable it; a tap on a button flips its value.
/// </summary>
[System.Serializable]
public class optionMenu : MonoBehaviour
{
	// 1: effects play.
	[System.NonSerialized]
	public static int sound = 1;
	// 1: tilt_control steers in flight instead of air_control.
	[System.NonSerialized]
	public static int gyro;
	public Texture2D gyroOn, gyroOff, soundOn, soundOff;
	public Rect gyroRect, soundRect;
	public GUIStyle skin = new GUIStyle();

	public void OnGUI()
	{
		// Screen fractions: the gyroscope button sits where tutorial page 3 points, a W/7.5
		// square, and the sound button right below it. At 800x480: (81,120) and (81,227), 107 px.
		gyroRect = new Rect(Screen.width/9.85f, Screen.height/4, Screen.width/7.5f, Screen.width/7.5f);
		soundRect = new Rect(Screen.width/9.85f, Screen.height/4 + Screen.width/7.5f, Screen.width/7.5f, Screen.width/7.5f);

		GUI.DrawTexture(gyroRect, gyro == 1 ? gyroOn : gyroOff);
		GUI.DrawTexture(soundRect, sound == 1 ? soundOn : soundOff);
		// GUI.Button is true once, on the mouse-up inside its rect.
		if (GUI.Button(gyroRect, gyro == 1 ? "Gyro on" : "Gyro off", skin))
			gyro = 1 - gyro;
		if (GUI.Button(soundRect, sound == 1 ? "Sound on" : "Sound off", skin))
			sound = 1 - sound;
	}
}
