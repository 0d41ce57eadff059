using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's host on a save of its own and plays typed commands, as a player would.</summary>
static class Play
{
	static readonly RuntimePlatform machine = Application.platform;

	/// <summary>A new save holding the given key and value pairs, as a saved game holds them, then the first frame.</summary>
	public static Host New(params object[] saved)
	{
		Application.platform = machine;
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		for (int i = 0; i < saved.Length; i += 2)
		{
			if (saved[i + 1] is string text) PlayerPrefs.SetString((string)saved[i], text);
			else if (saved[i + 1] is float level) PlayerPrefs.SetFloat((string)saved[i], level);
			else PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
		}
		return new Host();
	}

	/// <summary>Runs each command; a leading number repeats it.</summary>
	public static Host Do(this Host host, params string[] lines)
	{
		foreach (string line in lines)
		{
			string[] part = line.Split(' ', 2);
			if (int.TryParse(part[0], out int times)) for (int i = 0; i < times; i++) host.Run(part[1]);
			else host.Run(line);
		}
		return host;
	}

	public static bool Flag(string name)
	{
		return PlayerPrefs.GetInt(name) == 1;
	}

	/// <summary>What the game printed while the action ran.</summary>
	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static void Near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.05f, expected + 0.05f);
	}
}
