using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine and an empty PlayerPrefs file.
public abstract class GameTest : IDisposable
{
	readonly string prefsPath = Path.GetTempFileName();

	protected GameTest()
	{
		Host.EchoLog = false;
		Host.Reset(prefsPath);
	}

	public void Dispose()
	{
		File.Delete(prefsPath);
	}
}
