// Stand-in for the AudioController plug-in. There is no sound device: it keeps which sounds
// play and prints what it is asked.
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
	public static readonly HashSet<string> playing = new HashSet<string>();

	public static void Play(string name) { playing.Add(name); Debug.Log("[Audio] play " + name); }

	public static void Stop(string name) { playing.Remove(name); Debug.Log("[Audio] stop " + name); }

	public static bool IsPlaying(string name) { return playing.Contains(name); }
}
