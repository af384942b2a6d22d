// Stands in for the game's user-levels server (HTTP, base http://127.0.0.1:PORT/levels/):
// currentversion.php (the version), totalplayed.php?levelname=CODE (counts and returns the plays),
// upload.php (POST levelname, uname, xml: stores the level), getlevel.php?levelname=CODE (its XML,
// 404 if unknown), toplevels.php (the JSON list MironoJsonListParser reads, most played first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class LevelServer
{
	public class Level { public string uname, xml; public int played; }

	public static string Version = "21";
	public static Dictionary<string, Level> Levels = new Dictionary<string, Level>();
	static HttpListener listener;

	// Returns the bound port; port 0 picks a free one.
	public static int Start(int port)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/levels/");
		listener.Start();
		HttpListener l = listener;
		new Thread(() => Serve(l)) { IsBackground = true }.Start();
		return port;
	}

	public static void Stop()
	{
		if (listener != null) listener.Close();
		listener = null;
		lock (Levels) Levels.Clear();
	}

	static void Serve(HttpListener l)
	{
		try
		{
			while (l.IsListening)
			{
				HttpListenerContext c = l.GetContext();
				int status = 200;
				string body;
				lock (Levels) body = Answer(c.Request, ref status);
				byte[] b = Encoding.UTF8.GetBytes(body);
				c.Response.StatusCode = status;
				c.Response.OutputStream.Write(b, 0, b.Length);
				c.Response.Close();
			}
		}
		catch (Exception) { }
	}

	static string Answer(HttpListenerRequest r, ref int status)
	{
		string page = r.Url.AbsolutePath.Substring("/levels/".Length);
		string code = r.QueryString["levelname"];
		Level level;
		switch (page)
		{
		case "currentversion.php":
			return Version;
		case "totalplayed.php":
			if (!Levels.TryGetValue(code ?? "", out level)) break;
			return (++level.played).ToString();
		case "upload.php":
			var form = System.Web.HttpUtility.ParseQueryString(new StreamReader(r.InputStream).ReadToEnd());
			if (string.IsNullOrEmpty(form["levelname"]) || string.IsNullOrEmpty(form["xml"])) break;
			Levels[form["levelname"]] = new Level { uname = form["uname"], xml = form["xml"] };
			return "done";
		case "getlevel.php":
			if (!Levels.TryGetValue(code ?? "", out level)) break;
			return level.xml;
		case "toplevels.php":
			return JsonSerializer.Serialize(Levels.OrderByDescending(p => p.Value.played).Select(p => new Dictionary<string, object>
			{ { "uname", p.Value.uname }, { "levelname", p.Key }, { "played", p.Value.played.ToString() } }));
		}
		status = 404;
		return "error";
	}
}
