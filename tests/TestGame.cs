using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;

// Starts the server stand-in on a free local port with a copy of tests/replies, and the Player's host pointed at it.
public sealed class TestGame : IDisposable
{
	public readonly string Replies;
	public readonly string Log;
	public readonly GameHost Host;
	readonly Process server;
	readonly StringWriter output = new StringWriter();

	public TestGame(string settings = null)
	{
		string root = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Replies = Path.Combine(root, "replies");
		Directory.CreateDirectory(Replies);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "replies")))
		{
			File.Copy(file, Path.Combine(Replies, Path.GetFileName(file)));
		}
		Log = Path.Combine(root, "server.log");
		File.WriteAllText(Log, string.Empty);
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = Process.Start(new ProcessStartInfo("dotnet")
		{
			ArgumentList = { Path.Combine(AppContext.BaseDirectory, "GameServer.dll"), "--port", port.ToString(), "--replies", Replies, "--log", Log },
			RedirectStandardOutput = true,
		});
		server.StandardOutput.ReadLine();
		// One request before the game starts, so that the first of the game's is not slowed by either side's start-up.
		UnityEngine.WWW warmUp = new UnityEngine.WWW("http://127.0.0.1:" + port + "/index.php", new UnityEngine.WWWForm());
		while (!warmUp.isDone)
		{
			Thread.Sleep(10);
		}
		string settingsFile = null;
		if (settings != null)
		{
			settingsFile = Path.Combine(root, "settings.txt");
			File.WriteAllText(settingsFile, settings);
		}
		UnityEngine.Host.Reset();
		// A fresh start, as in a new process: the platform and sharing helpers and the remembered account are made anew.
		typeof(PlatformFactory).GetField("platformHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(SocialNetworkFactory).GetField("socialNetworkHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(LoginHistory).GetField("inst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		LoadingUIMeths.starLogin = false;
		WebRequestManager.getInstance().reset();
		BlockWebResult.BlockWebResultCnt = 0;
		GameDataMng.reset();
		Host = new GameHost(null, Path.Combine(root, "data"), settingsFile, "http://127.0.0.1:" + port + "/");
		Host.Output = output;
	}

	public void Reply(string name, string json)
	{
		File.WriteAllText(Path.Combine(Replies, name + ".json"), json);
	}

	public string Screen()
	{
		return Host.Show();
	}

	// Runs commands, then frames until the condition holds or the seconds run out.
	public bool Run(Func<bool> until, float seconds = 5, params string[] commands)
	{
		foreach (string command in commands)
		{
			// A control may come only with a reply, so a tap or a typing that finds nothing is tried again each frame.
			for (float t = 0; ; t += GameHost.FrameTime)
			{
				int before = output.GetStringBuilder().Length;
				Host.Execute(command);
				if (t >= seconds || !output.GetStringBuilder().ToString(before, output.GetStringBuilder().Length - before).Contains("nothing named"))
				{
					break;
				}
			}
		}
		for (float t = 0; t < seconds; t += GameHost.FrameTime)
		{
			if (until())
			{
				return true;
			}
			Host.RunFrame();
		}
		return until();
	}

	// The shipped sign-in reply (tests/replies/logIn.json) with the given members laid over it.
	public JsonObject Player(string members = "{}")
	{
		return Lay(JsonNode.Parse(File.ReadAllText(Path.Combine(Replies, "logIn.json"))).AsObject(), members);
	}

	public static JsonObject Lay(JsonObject user, string members)
	{
		foreach (var member in JsonNode.Parse(members).AsObject().ToList())
		{
			user[member.Key] = member.Value?.DeepClone();
		}
		return user;
	}

	// Signs in as tester01 with this sign-in reply, until the text shows.
	public void SignIn(JsonObject user, string until)
	{
		Reply("logIn", user.ToJsonString());
		SignIn(until);
	}

	// Waits for the login page, then signs in as tester01 (the logIn reply answers), until the text shows.
	public void SignIn(string until)
	{
		Assert.True(Run(() => Has("Deng_Lu")), Screen());
		Host.Wait(1);
		Assert.True(Run(() => Has(until), 5, "type account tester01", "type password secret01", "tap login"), Screen());
	}

	public bool Has(string text)
	{
		return Screen().Contains(text);
	}

	// A control takes taps from the frame after it is made, so a few frames pass before the commands.
	public void See(string text, float seconds = 3, params string[] commands)
	{
		if (commands.Length > 0)
		{
			Host.Wait(0.1f);
		}
		Assert.True(Run(() => Has(text), seconds, commands), Screen());
	}

	public int Count(string request)
	{
		return File.ReadAllLines(Log).Count(l => l.Contains(request));
	}

	public void Logged(string line)
	{
		Assert.True(File.ReadAllText(Log).Contains(line), File.ReadAllText(Log));
	}

	public string Said()
	{
		return output.ToString();
	}

	public void Dispose()
	{
		server.Kill();
		server.WaitForExit();
	}
}
