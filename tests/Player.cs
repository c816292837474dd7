using System;
using System.Diagnostics;
using System.IO;

// Runs the example's console player in a process of its own (the game keeps its state in statics)
// and gives back what it printed.
public static class Player
{
	public static string Run(params string[] lines)
	{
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
}
