using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh through the host's own scene builders, as `dotnet run --project example`
/// does, and drives it with the host's commands.
/// </summary>
public static class Play
{
	static Dictionary<FieldInfo, object> settings = typeof(Config).GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>A fresh install: no saved data, every static setting back to its start value.</summary>
	public static void Fresh()
	{
		Host.Reset();
		foreach (var setting in settings) setting.Key.SetValue(null, setting.Value is Array ? ((Array)setting.Value).Clone() : setting.Value);
		ComponentFactory.instance = null;
		RoadManager.roadIndex = 0;
		BossManager.motorFlag = 0;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		UnityPlayerActivity.current = new UnityPlayerActivity();
		Scenes.Register();
	}

	/// <summary>A fresh install loading scene, run for the given seconds.</summary>
	public static void Start(string scene, float seconds)
	{
		Fresh();
		Host.LoadLevel(scene);
		Host.Run(seconds);
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands) Commands.Run(command);
	}

	public static GameObject Find(string path)
	{
		var names = path.Split('/');
		var go = Host.Lookup(names[0]);
		foreach (var name in names.Skip(1)) go = go.transform.FindChild(name).gameObject;
		return go;
	}

	public static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }
	public static bool Shown(string path) { return Find(path).activeSelf; }
}
