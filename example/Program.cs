/*
 * Starts the game on the engine's stand-in: launches "Loading" with the PlayerPrefs file named by the
 * first argument (else playerprefs.txt), then reads "tap NAME" and "wait SECONDS" until input ends and
 * prints the screen after each.
 */
using System;
using System.Globalization;
using UnityEngine;

static class Program {

	static void Main(string[] args) {
		Niveles.Registrar();
		Host.Launch(args.Length > 0 ? args[0] : "playerprefs.txt");
		Host.Settle();
		Console.Write(Host.ScreenText());
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			if (words[0] == "tap" && words.Length == 2)
				Host.Tap(words[1]);
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Host.Run(seconds);
			else {
				if (words[0] != "")
					Console.WriteLine("Unknown command: " + line.Trim() + " (tap NAME, wait SECONDS)");
				continue;
			}
			Host.Settle();
			Console.Write(Host.ScreenText());
		}
	}
}
