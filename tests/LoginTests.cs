using System.IO;
using Xunit;

public class LoginTests
{
	[Fact]
	public void SigningInReachesTheMainPage()
	{
		using (TestGame game = new TestGame())
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")));
			game.Host.Wait(1);
			bool reached = game.Run(() => game.Screen().Contains("cMainPageList"), 5, "type account tester01", "type password secret01", "tap login");
			Assert.True(reached, game.Said() + game.Screen());
			Assert.Contains("Option=logIn", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("ZhuYe_ZhanLi 748")), game.Screen());
		}
	}
}
