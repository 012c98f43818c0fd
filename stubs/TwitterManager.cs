// Stand-in for Prime31's Twitter plug-in: the native side reports a login through loginSucceeded.
using System;

namespace Prime31
{
	public static class TwitterManager
	{
		public static event Action<string> loginSucceededEvent;

		public static void loginSucceeded(string username) { if (loginSucceededEvent != null) loginSucceededEvent(username); }
	}
}
