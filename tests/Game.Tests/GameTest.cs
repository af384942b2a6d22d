using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh launch of the game: a clean engine, an empty PlayerPrefs file, and the
// static fields of the game and its plugins back at their first values.
public abstract class GameTest : IDisposable
{
	static List<Action> restoreStatics;
	// A folder of its own: the Play Games stand-in keeps its cloud file beside PlayerPrefs.
	readonly string prefsPath = Path.Combine(Directory.CreateTempSubdirectory().FullName, "prefs.json");

	protected GameTest()
	{
		Host.EchoLog = false;
		Host.Reset(prefsPath);
		RestoreStatics();
		// The game's servers are settings: nothing listens on this port unless a test starts the stand-ins.
		LevelParser.baseUrl = MironoJsonListParser.baseUrl = "http://127.0.0.1:9/levels/";
		DemoGUI.serverHost = "127.0.0.1";
	}

	// Fingers on the race's on-screen controls (RBike's UICamera), as the player holds them; none lets go.
	protected static void Hold(params string[] controls)
	{
		Touch[] touches = new Touch[controls.Length];
		for (int i = 0; i < controls.Length; i++)
			touches[i].position = RBike.obj.UICamera.WorldToScreenPoint(GameObject.Find(controls[i]).transform.position);
		Host.SetTouches(touches);
	}

	public void Dispose()
	{
		Directory.Delete(Path.GetDirectoryName(prefsPath), true);
	}

	static void RestoreStatics()
	{
		if (restoreStatics == null)
		{
			restoreStatics = new List<Action>();
			foreach (Assembly assembly in new[] { typeof(GameController).Assembly, typeof(gameConfigs).Assembly })
				foreach (Type type in assembly.GetTypes())
				{
					if (type.IsGenericTypeDefinition) continue;
					RuntimeHelpers.RunClassConstructor(type.TypeHandle);
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!field.IsLiteral) restoreStatics.Add(Restorer(field, field.GetValue(null)));
				}
		}
		foreach (Action restore in restoreStatics) restore();
	}

	// Puts the field back to its first value; a first list, array or dictionary gets its first contents back.
	static Action Restorer(FieldInfo field, object value)
	{
		Action reassign = () => { if (!field.IsInitOnly) field.SetValue(null, value); };
		if (value is Array)
		{
			Array first = (Array)((Array)value).Clone();
			return () => { reassign(); Array.Copy(first, (Array)value, first.Length); };
		}
		if (value is IList)
		{
			ArrayList first = new ArrayList((IList)value);
			return () => { reassign(); ((IList)value).Clear(); foreach (object item in first) ((IList)value).Add(item); };
		}
		if (value is IDictionary)
		{
			Hashtable first = new Hashtable((IDictionary)value);
			return () => { reassign(); ((IDictionary)value).Clear(); foreach (DictionaryEntry e in first) ((IDictionary)value).Add(e.Key, e.Value); };
		}
		return reassign;
	}
}
