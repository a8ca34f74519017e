// The start: plays the host's part. It boots the game into the Loading scene, then reads one
// command a line from standard input until it ends (see Host.Command and the README).
using System;

public static class Program
{
	public static void Main()
	{
		Host.Boot(Environment.TickCount);
		Console.WriteLine("Commands: tap X Y | tap NAME | hold X|NAME [Y] SECONDS | swipe X1 Y1 X2 Y2 | wait SECONDS | type TEXT | done | load SCENE | look");
		string line;
		while ((line = Console.ReadLine()) != null) Host.Command(line);
	}
}
