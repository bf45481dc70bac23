using System;
using UnityEngine;

namespace Host
{
	// The start: `dotnet run --project host [-- --prefs <file>]`, then one command a line on standard input.
	public static class Program
	{
		public static void Main(string[] args)
		{
			int prefs = Array.IndexOf(args, "--prefs");
			Runner.Start(prefs >= 0 && prefs + 1 < args.Length ? args[prefs + 1] : null);
			Console.WriteLine("Main scene loaded. Commands: click, type, toggle, tap, press, release, back, wait, screen, notifications, pause, resume, quit");
			string line;
			while (!Runner.Quit && (line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				Console.Write(Runner.Do(line));
			}
			if (!Runner.Quit)
				Application.Quit();
			Console.WriteLine("bye");
		}
	}
}
