// Stand-ins for the play services the game calls, which cannot be had here: a leaderboard that
// keeps the best score a board (in a file of the data folder) and prints it when shown, a cloud
// save kept in a file of the data folder, and a share that prints that an image was shared.
using System;
using System.IO;
using UnityEngine;

public static class Leaderboard
{
	static string FilePath(string board_id) { return Path.Combine(Application.persistentDataPath, "leaderboard_" + board_id + ".txt"); }

	public static void ReportScore(string board_id, long score)
	{
		if (score > BestScore(board_id)) File.WriteAllText(FilePath(board_id), score.ToString());
	}

	public static long BestScore(string board_id)
	{
		return File.Exists(FilePath(board_id)) ? long.Parse(File.ReadAllText(FilePath(board_id))) : 0;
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
