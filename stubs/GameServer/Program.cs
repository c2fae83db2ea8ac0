// Stand-in for the game's server (the index.php that WebRequest posts to). It keeps no game rules.
// GameServer --port N --replies DIR [--log FILE]
// Listens on 127.0.0.1 only. Each form's fields are Base64 of UTF-8 (GameEncrypt). The reply to
// Option O and Method M is the file DIR/O.M.json (DIR/O.json when M is empty), sent as it is; with
// no such file it answers {"msgType":"error","error":"NoReplyFile",...}, the game's error reply.
// Option AppStore (the purchase check) always answers unpaid. A request for another path than index.php
// gets the file of that name in DIR as it is (an update file that a reply names) and is logged File=name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

public static class Program
{
	public static int Main(string[] args)
	{
		string port = null, replies = null, logFile = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--port": port = args[i + 1]; break;
				case "--replies": replies = args[i + 1]; break;
				case "--log": logFile = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		if (port == null || replies == null)
		{
			Console.Error.WriteLine("usage: GameServer --port N --replies DIR [--log FILE]");
			return 2;
		}
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(port) + "/");
		listener.Start();
		Console.WriteLine("GameServer listening on http://127.0.0.1:" + port + "/");
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			string file = Path.GetFileName(context.Request.Url.AbsolutePath);
			bool fetch = file != "index.php" && File.Exists(Path.Combine(replies, file));
			Dictionary<string, string> form = Decode(body);
			string option = form.GetValueOrDefault("Option", string.Empty);
			string method = form.GetValueOrDefault("Method", string.Empty);
			string line = fetch ? "File=" + file : "Option=" + option + " Method=" + method + " params=" + form.GetValueOrDefault("params", string.Empty);
			Console.WriteLine(line);
			if (logFile != null)
			{
				File.AppendAllText(logFile, line + Environment.NewLine);
			}
			byte[] reply = fetch ? File.ReadAllBytes(Path.Combine(replies, file)) : Encoding.UTF8.GetBytes(Reply(replies, option, method));
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.ContentLength64 = reply.Length;
			context.Response.OutputStream.Write(reply, 0, reply.Length);
			context.Response.Close();
		}
	}

	// The form is url-encoded; each value is Base64 of UTF-8.
	static Dictionary<string, string> Decode(string body)
	{
		Dictionary<string, string> form = new Dictionary<string, string>();
		foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=', 2);
			string value = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : string.Empty;
			try
			{
				value = Encoding.UTF8.GetString(Convert.FromBase64String(value));
			}
			catch (FormatException)
			{
			}
			form[WebUtility.UrlDecode(kv[0])] = value;
		}
		return form;
	}

	static string Reply(string replies, string option, string method)
	{
		// A purchase check (verification, pending-order queries) is always answered unpaid, never from a file.
		if (option == "AppStore")
		{
			return "{\"result\":\"Failure\"}";
		}
		string name = method.Length == 0 ? option : option + "." + method;
		string path = Path.Combine(replies, name + ".json");
		if (Regex.IsMatch(option, "^[A-Za-z0-9_]+$") && Regex.IsMatch(method, "^[A-Za-z0-9_]*$") && File.Exists(path))
		{
			return File.ReadAllText(path);
		}
		return JsonSerializer.Serialize(new Dictionary<string, string>
		{
			{ "msgType", "error" }, { "error", "NoReplyFile" }, { "Option", option }, { "Method", method },
		});
	}
}
