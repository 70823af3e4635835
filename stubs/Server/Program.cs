// Runs the game-server stand-in: `Server <data.json> [port]`. Every JSON line typed on standard
// input is pushed to all clients.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

public static class Program
{
	public static void Main(string[] args)
	{
		var server = new GameServer(JObject.Parse(File.ReadAllText(args[0])));
		int port = server.Start(args.Length > 1 ? int.Parse(args[1]) : 7777);
		Console.Error.WriteLine("server: listening on 127.0.0.1:" + port);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0)
				server.Push(line.Trim());
		}
		server.Stop();
	}
}
