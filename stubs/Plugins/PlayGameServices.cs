// Stands in for Prime31's Google Play Game Services plugin (PlayGameServices, GPGManager, saved-game snapshots, Utils).
// Plain stand-in: answers at once (a sign-in succeeds), records the achievements unlocked, the scores
// submitted and every call (calls: sign-in and out, what was shown), keeps the snapshots saved by name in a
// file beside the PlayerPrefs file (the cloud: a fresh install with another PlayerPrefs file finds them);
// loadSnapshot gives a saved one back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Prime31
{
	public class PlayGameServices
	{
		public static List<string> achievementsUnlocked = new List<string>();
		public static List<string> scoresSubmitted = new List<string>(); // "leaderboardId:score"
		public static Dictionary<string, GPGSnapshot> snapshots = new Dictionary<string, GPGSnapshot>();
		public static List<string> calls = new List<string>();

		static bool signedIn;

		public static bool isSignedIn() { return signedIn; }

		public static void authenticate()
		{
			signedIn = true;
			calls.Add("signed in");
			GPGManager.authenticated();
		}

		public static void signOut()
		{
			signedIn = false;
			calls.Add("signed out");
			GPGManager.signedOut();
		}

		public static void showAchievements() { calls.Add("achievements shown"); }

		public static void showLeaderboard(string leaderboardId) { calls.Add("leaderboard shown: " + leaderboardId); }

		// The cloud's file: name -> [data in base64, description].
		static string CloudPath { get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.FilePath)), "playgames-cloud.json"); } }

		/// <summary>
		/// showsCompletionNotification is ignored, so no notification ever appears; the real plugin
		/// shows one when the argument is true.
		/// </summary>
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			calls.Add("achievement unlocked: " + achievementId);
			if (!achievementsUnlocked.Contains(achievementId))
				achievementsUnlocked.Add(achievementId);
		}

		/// <summary>
		/// scoreTag is dropped, and the score is only recorded in the list; no leaderboard receives
		/// it as it would through the real plugin.
		/// </summary>
		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			scoresSubmitted.Add(leaderboardId + ":" + score);
			calls.Add("score submitted: " + score + " to " + leaderboardId);
		}

		/// <summary>
		/// conflictPolicy is ignored, and a later save of the same name simply overwrites the
		/// earlier one, with no conflict resolution as the real service would do.
		/// </summary>
		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			ReadCloud();
			if (!createIfMissing && !snapshots.ContainsKey(snapshotName))
				return;
			GPGSnapshotMetadata meta = new GPGSnapshotMetadata { name = snapshotName, description = description };
			snapshots[snapshotName] = new GPGSnapshot { snapshotData = (byte[])data.Clone(), metadata = meta };
			calls.Add("snapshot saved: " + snapshotName + " (" + description + ")");
			Dictionary<string, string[]> cloud = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, GPGSnapshot> p in snapshots)
				cloud[p.Key] = new[] { Convert.ToBase64String(p.Value.snapshotData), p.Value.metadata.description };
			File.WriteAllText(CloudPath, JsonSerializer.Serialize(cloud));
		}

		static void ReadCloud()
		{
			if (!File.Exists(CloudPath))
				return;
			foreach (KeyValuePair<string, string[]> p in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(CloudPath)))
				snapshots[p.Key] = new GPGSnapshot { snapshotData = Convert.FromBase64String(p.Value[0]), metadata = new GPGSnapshotMetadata { name = p.Key, description = p.Value[1] } };
		}

		// Loads the snapshot saved under that name: loadSnapshotSucceededEvent, or loadSnapshotFailedEvent when none.
		public static void loadSnapshot(string snapshotName)
		{
			GPGSnapshot s;
			ReadCloud();
			bool found = snapshots.TryGetValue(snapshotName, out s);
			calls.Add("snapshot loaded: " + snapshotName + (found ? "" : " (none saved)"));
			if (found)
				GPGManager.loaded(s);
			else
				GPGManager.loadFailed("No snapshot named " + snapshotName);
		}
	}

	public class GPGManager : MonoBehaviour
	{
		public static event Action<string> userSignedOutEvent;
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<GPGSnapshotMetadata> snapshotListUserSelectedSnapshotEvent;
		public static event Action snapshotListUserRequestedNewSnapshotEvent;
		public static event Action<GPGSnapshot> loadSnapshotSucceededEvent;
		public static event Action<string> loadSnapshotFailedEvent;

		internal static void authenticated() { authenticationSucceededEvent?.Invoke("local player"); }
		internal static void signedOut() { userSignedOutEvent?.Invoke(""); }
		internal static void loaded(GPGSnapshot s) { loadSnapshotSucceededEvent?.Invoke(s); }
		internal static void loadFailed(string error) { loadSnapshotFailedEvent?.Invoke(error); }
	}

	public class GPGSnapshot
	{
		public byte[] snapshotData { get; set; }
		public GPGSnapshotMetadata metadata { get; set; }
	}

	public class GPGSnapshotMetadata
	{
		public string name { get; set; }
		public string description { get; set; }
	}

	public enum GPGSnapshotConflictPolicy
	{
		MOST_RECENTLY_MODIFIED
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj);
		}
	}
}
