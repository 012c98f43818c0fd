// Stand-in for the InMobi Android plug-in: prints what it is asked.
using System.Collections.Generic;
using UnityEngine;

public static class InMobiAndroid
{
	public static void init(string appId, Dictionary<string, string> parameters) { Debug.Log("[InMobi] init"); }
}
