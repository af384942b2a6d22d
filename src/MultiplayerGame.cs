/*
 * The game client behind DemoGUI: one TCP connection to the multiplayer server, one text line per
 * message. It joins a world (JOIN world name profileIndex) and a background thread queues the
 * lines it reads; Service handles them on the main thread, as the engine is not thread-safe.
 * MATCH takes the entry fee and starts the coin count of ConnectingPlayers, which loads the race;
 * LOADED starts the countdown once both races are loaded; POS moves the opponent's bike; STATUS
 * (the opponent's, or the server's opposite answer to our own) ends the race, so the first finish
 * the server relays wins on both devices; REMATCH / ACCEPT / DECLINE restart it; LEAVE, a dropped
 * connection or a silent opponent gives the race to the one left.
 */
using UnityEngine;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Threading;

public class MultiplayerGame {

	public bool GotMessageFromOpponent;

	TcpClient client = new TcpClient();
	StreamWriter writer;
	ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
	int world;
	bool closed, matched, loaded, rematchAsked, won;

	public MultiplayerGame(int worldNo, string name, int profileIndex)
	{
		world = worldNo;
		string join = "JOIN " + worldNo + " " + name + " " + profileIndex;
		Thread reader = new Thread(() => Read(join));
		reader.IsBackground = true;
		reader.Start();
	}

	void Read(string join)
	{
		try
		{
			client.Connect(DemoGUI.serverHost, DemoGUI.serverPort);
			lock (lines)
			{
				writer = new StreamWriter(client.GetStream());
				writer.NewLine = "\n";
				writer.AutoFlush = true;
			}
			Send(join);
			StreamReader input = new StreamReader(client.GetStream());
			string line;
			while ((line = input.ReadLine()) != null)
				lines.Enqueue(line);
		}
		catch (Exception) { }
		lines.Enqueue("LEAVE");
	}

	void Send(string line)
	{
		lock (lines)
		{
			if (writer == null || closed)
				return;
			try { writer.WriteLine(line); } catch (Exception) { }
		}
	}

	public void Service()
	{
		string line;
		while (!closed && lines.TryDequeue(out line))
			Handle(line);
		DemoGUI gui = DemoGUI.Instance;
		if (!closed && loaded && !gui.IsDisconnectShown && (DateTime.Now - gui.MessageGotAt).TotalSeconds > DemoGUI.opponentTimeout)
			OpponentGone();
	}

	void Handle(string line)
	{
		DemoGUI gui = DemoGUI.Instance;
		gui.MessageGotAt = DateTime.Now;
		string[] p = line.Split(' ');
		switch (p[0])
		{
		case "MATCH":
			matched = true;
			int index = int.Parse(p[p.Length - 1]);
			gui.OpponentName = string.Join(" ", p, 1, p.Length - 2);
			gui.OpponentProfileImg = gui.Profiles[index % gui.Profiles.Length];
			PlayerPrefs.SetInt("OpponentIndex", index);
			// LevelsManager races multiplayer on MainLevels; both players get the world's track.
			LevelsManager.levelToLoad = world - 3;
			PayFee();
			ConnectingPlayers cp = ConnectingPlayers.Instance;
			if (cp)
			{
				cp.OpponentImage.gameObject.SetActive(true);
				cp.OpponentImage.sprite = gui.OpponentProfileImg;
				cp.OpponentName.text = gui.OpponentName;
				cp.CollectCoins();
			}
			break;
		case "LOADED":
			OpponentLoaded();
			break;
		case "POS":
			// Lines sent before the opponent's LOADED belong to the previous race.
			if (loaded && GotMessageFromOpponent && BikeUpgrade.Instance)
			{
				RBikeOpponent.PositionUpdated = new Vector3(F(p[1]), F(p[2]), RBikeOpponent.PositionUpdated.z);
				Transform t = BikeUpgrade.Instance.OpponentBike.transform;
				Vector3 e = t.eulerAngles;
				e.z = F(p[3]);
				t.eulerAngles = e;
			}
			break;
		case "STATUS":
			if (loaded && BikeUpgrade.Instance)
			{
				BikeUpgrade.Instance.IsOpponentWin = p[1] == "won";
				Finish(p[1] != "won");
			}
			break;
		case "REMATCH":
			GameConfigs2015.RaiseGotRematch();
			break;
		case "ACCEPT":
			if (rematchAsked)
				StartRematch();
			break;
		case "DECLINE":
			rematchAsked = false;
			Toast("Opponent declined the rematch");
			break;
		case "LEAVE":
			OpponentGone();
			break;
		}
	}

	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Toast(string message)
	{
		Debug.Log(message);
		if (gameConfigs.mee)
			gameConfigs.mee.jarToast(message);
	}

	void PayFee()
	{
		StoreManager.AddCoins(-SelectMultiPlayerWorld.PayToPlay[world - 3], false);
	}

	void OpponentLoaded()
	{
		if (GotMessageFromOpponent)
			return;
		GotMessageFromOpponent = true;
		if (loaded && BikeUpgrade.Instance)
			BikeUpgrade.Instance.StartGame();
	}

	// LevelsManager sets selectedWorld to 1; the finish page reads the fee by the world. After the
	// local finish GameController takes no more finish events, so the answer opens the page itself.
	void Finish(bool won)
	{
		if (DemoGUI.Instance.IsDisconnectShown)
			return;
		SelectWorld_BM.selectedWorld = world;
		this.won = won;
		if (GameController.isLevelCompleted)
			GameController.Instance.MultiPlayerFinish(won);
		else if (won)
			GameConfigs2015.RaiseMultiPlayerWon();
		else
			GameConfigs2015.RaiseMultiPlayerFail();
	}

	// Before a match the search ends; during a race the player left wins; before it, rides alone.
	void OpponentGone()
	{
		Disconnect();
		Toast(matched ? "Opponent left the game" : "Unable to connect, please try again");
		if (!matched)
		{
			if (ConnectingPlayers.Instance)
				ConnectingPlayers.Instance.Close();
		}
		else if (loaded && GotMessageFromOpponent)
			Finish(true);
		else
			OpponentLoaded();
		DemoGUI.Instance.IsDisconnectShown = true;
	}

	void StartRematch()
	{
		rematchAsked = false;
		loaded = false;
		won = false;
		GotMessageFromOpponent = false;
		DemoGUI.Instance.IsDisconnectShown = false;
		PayFee();
		loading.LoadTheLevel("InGameNew");
	}

	public void Disconnect()
	{
		closed = true;
		client.Close();
	}

	public void OpLeaveRoom(bool flag)
	{
		Send("LEAVE");
	}

	public void SendRematchRequest()
	{
		rematchAsked = true;
		Send("REMATCH");
	}

	public void DeclinedRematchRequest()
	{
		Send("DECLINE");
	}

	public void AcceptedRematchRequest()
	{
		Send("ACCEPT");
		StartRematch();
	}

	// True once the race is ours: the local finish only asks the server, whose answer decides.
	public bool SendPlayerStatus(bool status)
	{
		SelectWorld_BM.selectedWorld = world;
		Send("STATUS " + (status ? "won" : "lost"));
		return won;
	}

	public void StartGameOnOpponentLoad()
	{
		loaded = true;
		Send("LOADED");
	}

	public void SendOpponentPosition()
	{
		if (!BikeUpgrade.Instance || !BikeUpgrade.Instance.Bike)
			return;
		Transform t = BikeUpgrade.Instance.Bike.transform;
		Send(string.Format(CultureInfo.InvariantCulture, "POS {0} {1} {2}", t.position.x, t.position.y, t.eulerAngles.z));
	}
}
