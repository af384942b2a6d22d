// Stands in for Prime31's Google Play Game Services plugin (PlayGameServices, GPGManager, saved-game snapshots, Utils).
// Plain stand-in: answers at once, records the achievements unlocked and the scores submitted,
// keeps the snapshots saved by name; loadSnapshot gives a saved one back.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class PlayGameServices
	{
		public static List<string> achievementsUnlocked = new List<string>();
		public static List<string> scoresSubmitted = new List<string>(); // "leaderboardId:score"
		public static Dictionary<string, GPGSnapshot> snapshots = new Dictionary<string, GPGSnapshot>();

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (!achievementsUnlocked.Contains(achievementId))
				achievementsUnlocked.Add(achievementId);
		}

		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			scoresSubmitted.Add(leaderboardId + ":" + score);
		}

		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			if (!createIfMissing && !snapshots.ContainsKey(snapshotName))
				return;
			GPGSnapshotMetadata meta = new GPGSnapshotMetadata { name = snapshotName, description = description };
			snapshots[snapshotName] = new GPGSnapshot { snapshotData = (byte[])data.Clone(), metadata = meta };
		}

		// Loads the snapshot saved under that name: loadSnapshotSucceededEvent, or loadSnapshotFailedEvent when none.
		public static void loadSnapshot(string snapshotName)
		{
			GPGSnapshot s;
			if (snapshots.TryGetValue(snapshotName, out s))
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
