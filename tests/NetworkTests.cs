/*
 * Checks the request layer against the test server that TestGame replies from. A registered reply
 * reaches the request's callback and the log. A request with no reply runs mErrorCallback instead
 * of the success callback. A listener that accepts the connection but never answers makes
 * TimeoutCallback fire within a bounded number of frames.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using LitJson;
using Xunit;

public class NetworkTests
{
	[Fact]
	public void ARequestReachesTheServerAndItsReplyTheCallback()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("Union.unionList", "{\"result\":\"Succeed\",\"Count\":\"2\"}");
			JsonData reply = null;
			WebRequestHelper.UnionFind("abc", 3, r => reply = r);
			Assert.True(game.Run(() => reply != null));
			Assert.Equal("2", (string)reply["Count"]);
			string log = File.ReadAllText(game.Log);
			Assert.Contains("Option=Union Method=unionList", log);
			Assert.Contains("abc", log);
			// After the reply arrives, the disable flag is back to 0.
			Assert.Equal(0, WebRequestManager.WebDisableFlag);
		}
	}

	[Fact]
	public void AServerErrorReplyTakesTheErrorPath()
	{
		using (TestGame game = new TestGame())
		{
			bool called = false, failed = false;
			// No reply is registered for "NoSuch", so the server answers with an error.
			WebRequest request = new WebRequest("NoSuch", "option", r => called = true);
			request.mErrorCallback = () => failed = true;
			Assert.True(game.Run(() => failed));
			Assert.False(called);
		}
	}

	[Fact]
	public void ARequestWithNoAnswerTimesOut()
	{
		using (TestGame game = new TestGame())
		{
			// Port 0 lets the system pick a free port; the listener never answers, so the request
			// can only end by timing out.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			ServerURL.Setting = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
			bool timedOut = false;
			WebRequest request = new WebRequest("Union", "unionFind", r => { });
			request.TimeoutCallback = () => timedOut = true;
			// The bound allows 30 frames per unit of TimeOut plus one unit to spare, so a TimeOut
			// of 10 gives 330 frames; the loop stops as soon as the callback has fired.
			for (int frame = 0; frame < 30 * (WebRequestManager.TimeOut + 1) && !timedOut; frame++)
			{
				UnityEngine.Host.RunFrame(GameHost.FrameTime);
			}
			Assert.True(timedOut);
			silent.Stop();
		}
	}
}
