// Stands in for Reporter, the Unity Logs Viewer (third-party asset). A small re-implementation
// written from the game's caller (ReporterGUI): it keeps every message the engine logs, with a
// count per kind, and OnGUIDraw draws the latest ones as label lines in a box.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	class Log
	{
		public string condition, stackTrace;
		public LogType type;
	}

	List<Log> logs = new List<Log>();
	int numLogs, numWarnings, numErrors;
	GUIStyle boxStyle = new GUIStyle();

	void OnEnable()
	{
		Application.logMessageReceived -= CaptureLog;
		Application.logMessageReceived += CaptureLog;
	}

	void OnDisable()
	{
		Application.logMessageReceived -= CaptureLog;
	}

	void CaptureLog(string condition, string stackTrace, LogType type)
	{
		logs.Add(new Log { condition = condition, stackTrace = stackTrace, type = type });
		if (type == LogType.Log)
			numLogs++;
		else if (type == LogType.Warning)
			numWarnings++;
		else
			numErrors++;
		if (logs.Count > 1000)
			logs.RemoveAt(0);
	}

	public void OnGUIDraw()
	{
		float h = 22;
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Log " + numLogs + "   Warning " + numWarnings + "   Error " + numErrors, boxStyle);
		int rows = Mathf.Max(0, (int)(Screen.height / h) - 1);
		for (int i = Mathf.Max(0, logs.Count - rows), y = 1; i < logs.Count; i++, y++)
			GUI.Label(new Rect(4, y * h, Screen.width - 8, h), "[" + logs[i].type + "] " + logs[i].condition);
	}
}
