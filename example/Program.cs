using System;

/// <summary>
/// Starts the game at level 1 and reads one command a line from standard input:
/// tap NAME, press NAME, move X Y [FRAMES], release, wait SECONDS, show NAME, state.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Host.Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Host.Run (line);
	}
}
