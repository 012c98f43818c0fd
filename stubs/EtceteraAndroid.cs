// Stand-in for Prime31's Etcetera plug-in, the device's native dialogs: an alert is printed
// and kept open until the host answers it through alertButtonClicked.
using System;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		/// <summary>The open alert: title, message, then its buttons; null when none is open.</summary>
		public static string[] alert;

		public static void showAlert(string title, string message, string positiveButton)
		{
			Open(title, message, positiveButton);
		}

		public static void showAlert(string title, string message, string positiveButton, string negativeButton)
		{
			Open(title, message, positiveButton, negativeButton);
		}

		static void Open(string title, string message, params string[] buttons)
		{
			alert = new[] { title, message }.Concat(buttons).ToArray();
			Debug.Log("[Alert] " + title + ": " + message + " [" + string.Join("] [", buttons) + "]");
		}
	}

	public static class EtceteraAndroidManager
	{
		public static event Action<string> alertButtonClickedEvent;
		public static event Action<string> promptFinishedWithTextEvent;

		public static void alertButtonClicked(string button)
		{
			EtceteraAndroid.alert = null;
			if (alertButtonClickedEvent != null) alertButtonClickedEvent(button);
		}

		public static void promptFinishedWithText(string text) { if (promptFinishedWithTextEvent != null) promptFinishedWithTextEvent(text); }
	}
}
