// Stands in for the game's multiplayer server (TCP, one text line per message): "JOIN world name
// profileIndex" waits for a second player of that world, then both get "MATCH opponentName
// opponentIndex"; every later line of one player goes to the other; a dropped player sends LEAVE.
// The first STATUS of a race decides it: the other player gets it and its sender the opposite
// ("STATUS lost" for "STATUS won"), so both agree on one winner; later ones are dropped until both
// have sent LOADED for the next race.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class GameServer
{
	class Player { public TcpClient tcp; public StreamWriter output; public string name, index; public Player other; public bool finished; }

	static TcpListener listener;
	static Dictionary<string, Player> waiting = new Dictionary<string, Player>();

	// Returns the bound port; port 0 picks a free one.
	public static int Start(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		TcpListener l = listener;
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					TcpClient c = l.AcceptTcpClient();
					new Thread(() => Serve(c)) { IsBackground = true }.Start();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public static void Stop()
	{
		if (listener != null) listener.Stop();
		listener = null;
		lock (waiting) waiting.Clear();
	}

	static void Serve(TcpClient c)
	{
		Player me = new Player { tcp = c };
		try
		{
			StreamReader input = new StreamReader(c.GetStream());
			me.output = new StreamWriter(c.GetStream()) { NewLine = "\n", AutoFlush = true };
			string line;
			while ((line = input.ReadLine()) != null)
			{
				string[] p = line.Split(' ');
				if (p[0] == "JOIN" && p.Length == 4)
				{
					me.name = p[2];
					me.index = p[3];
					lock (waiting)
					{
						Player other;
						if (waiting.TryGetValue(p[1], out other) && other != me)
						{
							waiting.Remove(p[1]);
							me.other = other;
							other.other = me;
							Send(other, "MATCH " + me.name + " " + me.index);
							Send(me, "MATCH " + other.name + " " + other.index);
						}
						else
							waiting[p[1]] = me;
					}
				}
				else if (me.other != null && p[0] == "STATUS")
				{
					lock (waiting)
					{
						if (me.finished || me.other.finished)
							continue;
						me.finished = me.other.finished = true;
					}
					Send(me.other, line);
					Send(me, "STATUS " + (p[1] == "won" ? "lost" : "won"));
				}
				else if (me.other != null)
				{
					if (p[0] == "LOADED")
						me.finished = false;
					Send(me.other, line);
				}
			}
		}
		catch (Exception) { }
		lock (waiting)
		{
			foreach (KeyValuePair<string, Player> w in waiting)
				if (w.Value == me) { waiting.Remove(w.Key); break; }
			if (me.other != null) Send(me.other, "LEAVE");
		}
		c.Close();
	}

	static void Send(Player p, string line)
	{
		lock (p) try { p.output.WriteLine(line); } catch (Exception) { }
	}
}
