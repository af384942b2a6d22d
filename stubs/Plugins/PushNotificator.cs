// Stands in for the local push-notification plugin (PushNotificator).
// Plain stand-in: records each notification scheduled, in seconds from now (PushNotificator.scheduled).
using System.Collections.Generic;
using UnityEngine;

public class PushNotificator : MonoBehaviour
{
	public static PushNotificator mee;
	public static List<int> scheduled = new List<int>();

	void Awake()
	{
		mee = this;
	}

	public static void ShowwklylNotification(int seconds)
	{
		scheduled.Add(seconds);
		Debug.Log("Notification scheduled in " + seconds + " s");
	}
}
