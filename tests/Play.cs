using System;
using System.IO;
using System.Reflection;
using Xunit;

// The game runs in one engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test with a new game, as a new run of the Player would (GameManager's
/// singleton too), and runs Player commands, giving back what they print.</summary>
public abstract class Play
{
	private readonly StringWriter output = new StringWriter();

	protected Play()
	{
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Console.SetOut(output);
		Player.Start();
	}

	protected string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands) Player.Run(command);
		return output.ToString();
	}

	protected static string Show(string name) => Player.Show(name);

	/// <summary>The commands, once for each number, with # standing for it.</summary>
	protected static string[] Each(int first, int last, params string[] commands)
	{
		var all = new System.Collections.Generic.List<string>();
		for (int n = first; n <= last; n++)
			foreach (string command in commands) all.Add(command.Replace("#", n.ToString()));
		return all.ToArray();
	}
}
