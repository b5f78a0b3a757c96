using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins' world is static, as the engine's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host at a scene, with the given saved PlayerPrefs and no progress in GameManager, and
/// plays it by the host's commands.
/// </summary>
static class Play
{
	public static List<string> Log;

	public static void Start(int level, params string[] prefs)
	{
		Log = new List<string>();
		Engine.Log = Log.Add;
		var game = GameManager.Instance;
		game.levelCount = game.levelthree = game.levelfoure = game.levelfive = 0;
		var prefsFile = Path.GetTempFileName();
		File.WriteAllLines(prefsFile, prefs);
		Program.Start(prefsFile, level);
	}

	public static void Run(params string[] lines)
	{
		foreach (var line in lines)
		{
			Program.Run(line);
		}
	}

	public static Transform Place(string name)
	{
		return GameObject.Find(name).transform;
	}

	public static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}

	public static bool On(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dButton>().enabled;
	}

	public static bool Playing(string name)
	{
		return GameObject.Find(name).GetComponent<Playback>().isPlaying;
	}
}
