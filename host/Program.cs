// Plays the engine's part for the game: one GameObject with the start component, run frame by
// frame (60 a second) until the host is stopped with Ctrl+C. The log goes to
// standard error. Usage: Host [host:port] (default 127.0.0.1:7777, or GAME_SERVER).
using System;
using System.Threading;
using solnerex.core.session;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0)
			SessionProvider.Address = args[0];
		// The game's saved data (the archetype cache) stays beside the host between runs.
		EngineHost.PersistentDataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "data");
		var stop = new ManualResetEventSlim();
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };

		new GameObject("game").AddComponent<GameStart>();
		while (!stop.Wait(16))
			EngineHost.RunFrame();

		EngineHost.Reset();
		Debug.Log("host: stopped");
	}
}
