using System;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for the game's scripts. Loads "Home", then runs the commands
/// read from standard input (see Commands) until they end or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.LoadLevel("Home");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Commands.Run(line);
		}
	}
}
