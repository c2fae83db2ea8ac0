/*
 * Stands in for the Unity player loop. The constructor resets Host, sets the resource and data
 * paths, creates the tagged main camera and the SNSCardApp object, and then runs one frame.
 * Execute turns each command line into a UIManager tap or type, a SendMessage, a wait, a tree dump
 * or a quit; every frame in this class goes through RunFrame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

// Does what Unity does at launch: makes the first scene's object, runs frames and hands typed input to the game.
public class GameHost
{
	/// <summary>
	/// 30 frames a second: each frame is 0.0333 s of game time plus a 33 ms sleep, since (int)33.33
	/// truncates to 33.
	/// </summary>
	public const float FrameTime = 1f / 30;
	public TextWriter Output = Console.Out;

	public GameHost(string resources, string dataPath, string settingsFile, string serverUrl)
	{
		Host.Reset();
		Host.ResourcesRoot = resources ?? FindResources();
		// Without a data path, each run gets a fresh directory under the temp folder, named by a
		// 32-digit Guid, so saved data never carries over between runs.
		Host.DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Host.DataPath);
		if (settingsFile != null)
		{
			Host.LoadBuildSettings(settingsFile);
		}
		if (serverUrl != null)
		{
			ServerURL.Setting = serverUrl;
		}
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("SNSCardApp").AddComponent<SNSCardApp>();
		RunFrame();
	}

	public static string FindResources()
	{
		// Climbs from the program's folder through each parent in turn. GetDirectoryName returns
		// null above the root, which ends the search and leads to the exception.
		for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
		{
			string candidate = Path.Combine(dir, "Resources");
			if (File.Exists(Path.Combine(candidate, "GameData.json")))
			{
				return candidate;
			}
		}
		throw new DirectoryNotFoundException("Resources/");
	}

	// One frame, paced at real time so that the network and the game's clocks agree.
	public void RunFrame()
	{
		Host.RunFrame(FrameTime);
		Thread.Sleep((int)(FrameTime * 1000));
	}

	public void Wait(float seconds)
	{
		// Runs frames until t reaches seconds. Wait(0.05) runs a frame at t=0 and at t=0.033, then
		// stops at 0.067, so it runs two frames; zero or less runs none.
		for (float t = 0; t < seconds; t += FrameTime)
		{
			RunFrame();
		}
	}

	// Runs one command line; false on quit.
	public bool Execute(string line)
	{
		try
		{
			return Run(line);
		}
		catch (Exception e)
		{
			// As in Unity, a script's exception during input is logged and the game goes on.
			Debug.LogError(e);
			RunFrame();
			return true;
		}
	}

	bool Run(string line)
	{
		// Splits into at most two parts, so the rest keeps its inner spaces: "type Name hello
		// world" gives "type" and "Name hello world".
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		string rest = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0])
		{
			case "tap":
				Report(UIManager.Tap(rest), "tap", rest);
				break;
			case "type":
				{
					string[] args = rest.Split(new[] { ' ' }, 2);
					Report(UIManager.Type(args[0], args.Length > 1 ? args[1] : string.Empty), "type", args[0]);
					break;
				}
			case "send":
				{
					string[] args = rest.Split(new[] { ' ' }, 3);
					// Needs both an object and a method: "send Obj" on its own is reported as
					// nothing named Obj, even if Obj exists.
					GameObject target = args.Length >= 2 ? GameObject.Find(args[0]) : null;
					Report(target != null, "send", args[0]);
					if (target != null)
					{
						target.SendMessage(args[1], args.Length > 2 ? args[2] : string.Empty);
					}
					break;
				}
			case "wait":
				// Returns before the trailing frame because Wait has run its own. A number that
				// fails to parse throws, and Execute logs it and runs one frame.
				Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
				return true;
			case "show":
				Output.Write(Show());
				break;
			case "quit":
				PlayerPrefs.Save();
				return false;
			default:
				Output.WriteLine("unknown command: " + words[0]);
				break;
		}
		RunFrame();
		return true;
	}

	void Report(bool found, string command, string name)
	{
		if (!found)
		{
			Output.WriteLine(command + ": nothing named " + name);
		}
	}

	// The active objects as an indented tree, each with what it shows.
	public string Show()
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject root in Host.Roots)
		{
			Show(root.transform, 0, text);
		}
		return text.ToString();
	}

	static void Show(Transform node, int depth, StringBuilder text)
	{
		if (!node.gameObject.activeSelf)
		{
			return;
		}
		List<string> parts = new List<string>();
		foreach (Component component in node.gameObject.GetComponents<Component>())
		{
			string shown = UIManager.ShownText(component);
			if (component is ControlBase || component is UIButton)
			{
				parts.Add("[" + component.GetType().Name + (string.IsNullOrEmpty(shown) ? "]" : ": " + shown + "]"));
			}
			else if (!string.IsNullOrEmpty(shown))
			{
				parts.Add("\"" + shown.Replace("\n", " / ") + "\"");
			}
		}
		text.Append(new string(' ', depth * 2)).Append(node.name);
		if (parts.Count > 0)
		{
			text.Append(' ').Append(string.Join(" ", parts));
		}
		text.AppendLine();
		for (int i = 0; i < node.childCount; i++)
		{
			Show(node.GetChild(i), depth + 1, text);
		}
	}
}
