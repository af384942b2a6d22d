// Stands in for the game's multiplayer server (TCP, one text line per message): "JOIN world name
// profileIndex" waits for a second player of that world, then both get "MATCH opponentName
// opponentIndex"; every later line of one player goes to the other; a dropped player sends LEAVE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class GameServer
{
	class Player { public TcpClient tcp; public StreamWriter output; public string name, index; public Player other; }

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
				else if (me.other != null)
					Send(me.other, line);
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
