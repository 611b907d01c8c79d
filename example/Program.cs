// Starts the game: `dotnet run --project example [-- SCENE] [--screen WxH] [--seed N]`, then reads
// commands from standard input, one a line (see README.md).
using System;
using UnityEngine;

string scene = "init";
for (int i = 0; i < args.Length; i++)
{
	if (args[i] == "--screen" && i + 1 < args.Length)
	{
		var wh = args[++i].Split('x');
		Screen.width = int.Parse(wh[0]);
		Screen.height = int.Parse(wh[1]);
	}
	else if (args[i] == "--seed" && i + 1 < args.Length) UnityEngine.Random.InitState(int.Parse(args[++i]));
	else scene = args[i];
}

var host = new Host(Console.WriteLine);
host.Start(scene);
string line;
while ((line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	host.Run(line);
}
