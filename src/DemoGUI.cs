/*
 * The multiplayer front end. One copy lives across scenes and keeps the opponent's name and
 * picture and the game client (GameInstance) that talks to the multiplayer server; every frame
 * the client handles the server's lines here, on the main thread. ConnectToServer starts a new
 * search in a world. The server address is the serverHost / serverPort setting; an opponent who
 * sends nothing for opponentTimeout seconds during a race counts as gone.
 */
using UnityEngine;
using System;

public class DemoGUI : MonoBehaviour {

	public static DemoGUI Instance;
	public static string serverHost = "game.example";
	public static int serverPort = 4530;
	public static float opponentTimeout = 20f;

	public Sprite[] Profiles;
	public Sprite OpponentProfileImg;
	public string OpponentName;
	public bool IsDisconnectShown;
	public DateTime MessageGotAt;
	public MultiplayerGame GameInstance;

	void Awake()
	{
		// A copy built again by a later scene gives way to the one already alive.
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Update()
	{
		if (GameInstance != null)
			GameInstance.Service();
	}

	void OnDestroy()
	{
		if (Instance == this && GameInstance != null)
			GameInstance.Disconnect();
	}

	public void ResetValues()
	{
		OpponentName = string.Empty;
		OpponentProfileImg = null;
		IsDisconnectShown = false;
	}

	public void ConnectToServer(int worldNo)
	{
		if (GameInstance != null)
			GameInstance.Disconnect();
		ResetValues();
		// Names travel as one word of the JOIN line.
		string myName = string.IsNullOrEmpty(AdsManager.myName) ? "Player" : AdsManager.myName.Replace(' ', '_');
		GameInstance = new MultiplayerGame(worldNo, myName, PlayerPrefs.GetInt("PlayerIndex"));
	}
}
