using System;
using System.Collections.Concurrent;
using System.Threading;

// Player [--server URL] [--settings FILE] [--data DIR] [--resources DIR]
// Reads commands on stdin, one a line: tap NAME, type NAME TEXT, send OBJECT METHOD TEXT, wait SECONDS, show, quit.
public static class Program
{
	public static int Main(string[] args)
	{
		string server = null, settings = null, data = null, resources = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--server": server = args[i + 1]; break;
				case "--settings": settings = args[i + 1]; break;
				case "--data": data = args[i + 1]; break;
				case "--resources": resources = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		GameHost host = new GameHost(resources, data, settings, server);
		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lines.Add(line);
			}
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();
		while (!lines.IsCompleted)
		{
			string line;
			if (lines.TryTake(out line))
			{
				if (!host.Execute(line))
				{
					break;
				}
			}
			else
			{
				host.RunFrame();
			}
		}
		UnityEngine.PlayerPrefs.Save();
		return 0;
	}
}
