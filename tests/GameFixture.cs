using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as Program does, in a fresh data folder, and drives it with the host's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Directory.CreateDirectory(DataDir);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
	}

	protected void Start() { Program.Start(); }

	protected string Run(params string[] commands)
	{
		string output = string.Empty;
		foreach (string command in commands) output += Host.Execute(command) + "\n";
		return output;
	}

	/// <summary>A new player who picked English and waited for the battle to be ready.</summary>
	protected void StartNewPlayer()
	{
		Start();
		Run("wait 1", "click Btn_EN", "wait 5");
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", null);
		try { Directory.Delete(DataDir, true); } catch (IOException) { }
	}
}
