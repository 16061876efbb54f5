// The engine's part for the game's scripts: builds the scenes they load, starts the main menu and
// takes one typed command a line until "quit" or the end of input.
using System;

public static class Program
{
	public static void Main()
	{
		Commands.Start(0);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Commands.Run(line);
	}
}
