// Each test starts the game afresh through the host and plays it with the host's actions; tests run
// one at a time, since the engine stand-in's state is static.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	private readonly StringWriter output = new StringWriter();

	private int read;

	protected readonly string startup;

	protected GameTest()
	{
		Console.SetOut(output);
		Host.Start();
		startup = Play();
	}

	// Plays the actions and returns what the game printed since the last call.
	protected string Play(params string[] actions)
	{
		foreach (string action in actions)
		{
			Host.Do(action);
		}
		string printed = output.ToString().Substring(read);
		read += printed.Length;
		return printed;
	}

	protected static GameObject At(string path)
	{
		return Engine.Objects().First(go => Host.Path(go.transform) == path);
	}

	protected static bool Shown(string path)
	{
		return At(path).activeInHierarchy;
	}

	protected void StartHunting()
	{
		Play("click Play", "click Attack", "click Next", "click Next", "wait 6");
	}

	protected void ReachRateDialog()
	{
		StartHunting();
		Play("touch Human", "touch Girl", "touch Fish3", "wait 3.5");
	}

	public void Dispose()
	{
		Assert.DoesNotContain("error:", output.ToString());
	}
}
