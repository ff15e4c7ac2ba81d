using System;
using System.IO;

// The tests read what the engine stand-in writes to standard output, so none run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Logs
{
	public static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
