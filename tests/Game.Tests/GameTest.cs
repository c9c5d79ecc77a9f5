using System;
using System.IO;
using System.Linq;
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

	/// <summary>Loads the main scene and runs frames until the game has logged in and loaded the player.</summary>
	protected static void StartMainScene()
	{
		PlayerLoop.LoadScene(Scenes.Main);
		for (int i = 0; i < 600 && !PlayerLoop.Logged.Any(l => l.Contains("logged in and loaded")); i++) PlayerLoop.Frame(1f / 30f);
		Assert.Contains(PlayerLoop.Logged, l => l.Contains("logged in and loaded"));
	}

	/// <summary>Runs frames of a thirtieth of a second until the game time has passed.</summary>
	protected static void Run(float seconds) { PlayerLoop.Run(seconds); }

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", null);
		PlayerLoop.Reset();
		try { Directory.Delete(DataFolder, true); } catch (IOException) { }
	}
}
