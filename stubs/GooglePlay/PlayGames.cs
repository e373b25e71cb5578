// Stand-ins for the play services the game calls, which cannot be had here: a leaderboard that
// keeps the best score a board and prints it when shown, a cloud save kept in a file of the data
// folder, and a share that prints that an image was shared.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Leaderboard
{
	static readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static void ReportScore(string board_id, long score)
	{
		long old;
		if (!best.TryGetValue(board_id, out old) || score > old) best[board_id] = score;
	}

	public static long BestScore(string board_id)
	{
		long score;
		return best.TryGetValue(board_id, out score) ? score : 0;
	}

	public static void Show(string board_id)
	{
		Console.WriteLine("leaderboard " + board_id + ": best " + BestScore(board_id));
	}
}

public static class CloudSave
{
	static string FilePath { get { return Path.Combine(Application.persistentDataPath, "cloud_save.bin"); } }

	public static void Write(byte[] data, Action<bool> done)
	{
		File.WriteAllBytes(FilePath, data);
		done(true);
	}

	/// <summary>Hands back the saved bytes, or null when nothing was saved.</summary>
	public static void Read(Action<byte[]> done)
	{
		done(File.Exists(FilePath) ? File.ReadAllBytes(FilePath) : null);
	}
}

public static class Share
{
	public static void ShareImage(Texture2D image, string text)
	{
		Console.WriteLine("shared an image " + image.width + "x" + image.height + ": " + text);
	}
}
