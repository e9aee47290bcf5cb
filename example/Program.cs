// The host program: the scene and frame loop that the engine would run, driven by commands on
// standard input, one a line; each prints one status line.
using System;

Host host = new Host(Environment.TickCount);
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim().Length > 0)
	{
		Console.WriteLine(host.Run(line.Trim()));
	}
}
