// Starts the game in the engine stand-in and plays it from typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;

public static class Program {
	const string Usage = "Commands: tap X Y | hold X Y SECONDS | wait SECONDS | click NAME | gui LABEL | quit";

	/// <summary>
	/// Prints a screen at start and after each command, rejected ones too; blank lines are skipped,
	/// and quit or the end of input stops the loop.
	/// </summary>
	public static void Main () {
		Scenes.Start ();
		Console.WriteLine (Scenes.Screen ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			if (w [0] == "quit") break;
			// A missing argument ("tap 5" reads w [2]) or a word that float.Parse cannot read
			// prints the usage.
			try {
				if (!Run (w)) Console.WriteLine (Usage);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine (Usage);
			}
			Console.WriteLine (Scenes.Screen ());
		}
	}

	static bool Run (string[] w) {
		switch (w [0]) {
		case "tap": Scenes.Tap (F (w [1]), F (w [2])); return true;
		case "hold": Scenes.Hold (F (w [1]), F (w [2]), F (w [3])); return true;
		case "wait": Scenes.Wait (F (w [1])); return true;
		case "click":
			if (!Scenes.Click (w [1])) Console.WriteLine ("No button " + w [1] + " is shown.");
			return true;
		case "gui": Scenes.Gui (string.Join (" ", w.Skip (1))); return true;
		}
		return false;
	}

	/// <summary>
	/// The invariant culture makes the decimal point a dot, so 0.5 reads the same on every machine.
	/// </summary>
	static float F (string s) => float.Parse (s, CultureInfo.InvariantCulture);
}
