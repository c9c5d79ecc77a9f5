using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets a fresh data folder and the player's own scene builders.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		PlayerLoop.Reset(DataFolder);
		Scenes.RegisterAll();
	}

	/// <summary>Runs frames of a thirtieth of a second until the game time has passed.</summary>
	protected static void Run(float seconds) { PlayerLoop.Run(seconds); }

	public void Dispose()
	{
		PlayerLoop.Reset();
		try { Directory.Delete(DataFolder, true); } catch (IOException) { }
	}
}
