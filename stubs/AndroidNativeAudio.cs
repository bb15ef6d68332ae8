// Stand-in for the Android Native Audio plug-in: no sound device here. It keeps each loaded
// file under its sound id and prints the file it would play; the files are not read.
using System;
using System.Collections.Generic;

public static class AndroidNativeAudio
{
	static readonly Dictionary<int, string> sounds = new Dictionary<int, string> ();
	static int lastId, lastStream;

	public static void makePool (int maxStreams = 16) { }

	public static int load (string file, bool usePersistentDataPath = false, Action<int> callback = null)
	{
		sounds[++lastId] = file;
		if (callback != null) {
			callback (lastId);
		}
		return lastId;
	}

	public static int play (int id, float leftVolume = 1, float rightVolume = -1, int priority = 1, int loop = 0, float rate = 1)
	{
		string file;
		if (!sounds.TryGetValue (id, out file)) {
			return -1;
		}
		Console.WriteLine ("play " + file);
		return ++lastStream;
	}

	public static void unload (int id) { sounds.Remove (id); }

	public static void releasePool () { sounds.Clear (); }
}
