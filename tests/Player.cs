using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Runs the example's console player in a process of its own (the game keeps its state in statics)
// and gives back what it printed; a line may also be an array of lines.
public static class Player
{
	public static string Run(params object[] lines)
	{
		lines = lines.SelectMany(l => l as string[] ?? new[] { (string)l }).ToArray();
		string dir = Path.GetDirectoryName(typeof(Player).Assembly.Location);
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, "Example.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		using (Process p = Process.Start(info))
		{
			p.StandardInput.Write(string.Join("\n", lines) + "\n");
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}

	public static string[] Times(int n, params string[] lines) { return Enumerable.Repeat(lines, n).SelectMany(l => l).ToArray(); }

	// What was printed before the first "screen", then from each "screen" on.
	public static string[] Shots(string o) { return o.Split(new[] { "> screen" }, StringSplitOptions.None); }

	// What each "screen" printed, in order.
	public static string[] Screens(string o)
	{
		return o.Split(new[] { "> screen\n" }, StringSplitOptions.None).Skip(1).Select(s => s.Split(new[] { "\n> " }, StringSplitOptions.None)[0]).ToArray();
	}

	// What follows the last run of a command.
	public static string After(string o, string command) { return o.Substring(o.LastIndexOf("> " + command)); }
}
