// Stands in for the game's servers: starts the level server and the multiplayer server on 127.0.0.1.
// Usage: Servers [--version N] [levelPort [gamePort]] (defaults: the game's version, 8080 and 4530).
using System;

static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 1 && args[0] == "--version")
		{
			LevelServer.Version = args[1];
			args = args[2..];
		}
		int levelPort = LevelServer.Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
		int gamePort = GameServer.Start(args.Length > 1 ? int.Parse(args[1]) : 4530);
		Console.WriteLine("level server: http://127.0.0.1:" + levelPort + "/levels/ (current version " + LevelServer.Version + ")");
		Console.WriteLine("game server: 127.0.0.1:" + gamePort);
		Console.WriteLine("press Enter to stop");
		if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		LevelServer.Stop();
		GameServer.Stop();
	}
}
