using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start's scenes and commands, as a player does.
public abstract class Play : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "pet-" + Guid.NewGuid() + ".txt");

	protected void Start() => Runner.Start(prefs);

	protected string Do(params string[] commands)
	{
		string printed = "";
		foreach (string command in commands)
			printed += Runner.Do(command);
		return printed;
	}

	// First start, the pet invoked and born.
	protected void Born()
	{
		Start();
		Do("click invokeButton", "wait 5");
	}

	protected static Pet Pet => GameData.instance.pet;
	protected static bool Shown(string name) => GameObject.Find(name) != null;
	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

	public void Dispose()
	{
		EngineLoop.Reset();
		File.Delete(prefs);
	}
}
