// Plain stand-ins for the Android plug-ins the game calls (Prime31-style static classes), not the
// plug-ins: device dialogs (EtceteraAndroid) are kept and printed instead of shown; the Facebook
// service has nobody signed in and 0 friends and never answers a post; Google Play billing
// (IABAndroid) answers unpaid: billing is not supported and no purchase completes.
using System;
using System.Collections.Generic;

public static class EtceteraAndroid
{
	// Every toast and alert that would have been shown, in order, as printed.
	public static List<string> Shown = new List<string>();

	static void Show(string line)
	{
		Shown.Add(line);
		Console.WriteLine(line);
	}

	public static void showToast(string text, bool useShortDuration)
	{
		Show("toast: " + text);
	}

	// Nobody presses a button: no answer comes back.
	public static void showAlert(string title, string message, string positiveButton)
	{
		Show("alert: " + title + ": " + message);
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		Show("alert: " + title + ": " + message);
	}

	public static void hideProgressDialog()
	{
	}
}

public static class FacebookAndroid
{
	public static void logout()
	{
		FacebookUIManager.loggedIn = false;
	}
}

// The Facebook state that the end screen and fbFriendsFlicker read and write: nobody is signed in,
// 0 friends, and a post request (posToFB) is never answered.
public static class FacebookUIManager
{
	public static bool loggedIn;
	public static bool authClick;
	public static int onceLogIn;
	public static List<string> installedFriends;
	public static List<string> installedFriendsCompleted;
	public static int installedFriendsCount;
	public static bool finished;
	public static int nobide;
	public static int posToFB;
	public static bool dialogCompleted;
	public static bool findwidth;
	public static bool setScore;
	public static bool gotPoints;
	public static int totalPoints;
	public static bool win;
}

public static class IABAndroid
{
	// The answer is "not supported": IABAndroidEventListener.IABsupported stays false.
	public static void startCheckBillingAvailableRequest()
	{
	}

	// No purchase completes: IABAndroidEventListener.bought stays false.
	public static void purchaseProduct(string productId)
	{
		Console.WriteLine("purchase: " + productId + " (billing not supported, nothing bought)");
	}
}

// The billing answers the shop reads. Only a test's own call sets them.
public static class IABAndroidEventListener
{
	public static bool IABsupported;
	public static bool bought;
}
