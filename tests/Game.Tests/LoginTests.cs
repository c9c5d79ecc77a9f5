using Xunit;

public class LoginTests : GameTest
{
	[Fact]
	public void NewAccountLogsIn()
	{
		StartMainScene();
		Assert.NotNull(PlayerManagerCM.instance);
	}
}
