/*
 * Checks that the first scene chains through the splash into the main scene, leaving the standard
 * time service at speed 1 and the settings and immortals in place, and tests the pause rules of
 * the standard time service.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartupTests : GameTest
{
	[Fact]
	public void FirstSceneGoesOnThroughSplashToTheMainScene()
	{
		PlayerLoop.LoadScene(Scenes.First);
		Run(1f);

		Assert.Equal(new[] { "Loaded scene Init", "Loaded scene Splash", "Loaded scene Main 11_Test" }, PlayerLoop.Logged.Where(l => l.StartsWith("Loaded scene")));
		Assert.IsType<TimeServiceStandard>(Services.GameTime);
		Assert.Equal(1f, Services.GameTime.Speed);
		Assert.NotNull(Object.FindObjectOfType<Settings>());
		Assert.NotNull(Immortals.Instance);
		Assert.Null(Object.FindObjectOfType<ImmortalSpawner>());
	}

	[Fact]
	public void PauseKeepsTheSpeedSetWhilePausedAndIgnoresASecondPause()
	{
		// A speed set while paused reads as 0 but is applied on unpause; a second pause changes
		// nothing.
		ITimeService time = TimeServiceStandard.FromSpeed(2f);
		time.Pause = true;
		Assert.Equal(0f, time.Speed);
		time.Pause = true;
		time.Speed = 3f;
		Assert.Equal(0f, time.Speed);
		time.Pause = false;
		Assert.Equal(3f, time.Speed);

		time.Pause = true;
		time.Pause = true;
		time.Pause = false;
		Assert.Equal(3f, time.Speed);
	}
}
