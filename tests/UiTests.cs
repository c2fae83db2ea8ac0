using System.IO;
using UnityEngine;
using Xunit;

public class UiTests
{
	[Fact]
	public void AButtonMadeByComUICtrlAndTappedByItsTextCallsItsAction()
	{
		using (TestGame game = new TestGame())
		{
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			int taps = 0;
			ComUICtrl.CreateTexButton(GameObject.Find("LoadingUIMeths"), new Vector3(0, -60, -1), () => taps++, "PROBE_BTN");
			Assert.True(game.Run(() => taps == 1, 1, "tap PROBE_BTN"), game.Said() + game.Screen());
			Assert.Contains("Text \"PROBE_BTN\"", game.Screen());
		}
	}

	[Fact]
	public void AFieldKeepsTypedTextAndShowMasksAPassword()
	{
		using (TestGame game = new TestGame())
		{
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			game.Run(() => false, 0.1f, "type account tester01", "type password secret01");
			string screen = game.Screen();
			Assert.Contains("title \"Account_Login\"", screen);
			Assert.Contains("login [ImageButton]", screen);
			Assert.Contains("account [UITextField: tester01]", screen);
			Assert.Contains("password [UITextField: ********]", screen);
			Assert.DoesNotContain("secret01", screen);
			Assert.Equal("secret01", GameObject.Find("password").GetComponent<UITextField>().Text);
		}
	}

	[Fact]
	public void TheMainPageListHoldsTheUsedCardsInOrder()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("logIn", File.ReadAllText(Path.Combine(game.Replies, "logIn.json")).Replace("\"UseStatus\":0", "\"UseStatus\":1"));
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("MainCardItem"), 5, "type account tester01", "type password secret01", "tap login"));
			game.Host.Wait(0.2f);
			UIScrollList list = GameObject.Find("cMainPageList").GetComponentInChildren<UIScrollList>();
			Assert.Equal(2, list.Count);
			MainCardItem first = (MainCardItem)list.GetItem(0), second = (MainCardItem)list.GetItem(1);
			Assert.Equal(GameDataMng.UserInfo.usedCards[0], first.cardInfo);
			Assert.Equal(GameDataMng.UserInfo.usedCards[1], second.cardInfo);
			Assert.True(second.transform.localPosition.x - first.transform.localPosition.x > list.itemSpacing);
		}
	}
}
