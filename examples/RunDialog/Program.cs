using System;
using System.Reflection;

namespace RunDialog
{
	/// <summary>
	/// dotnet run --project examples/RunDialog -- &lt;Dialog&gt; [Name[=value]]...
	/// Opens the dialog on a manager stand-in, runs each Name as a command or sets or reads it as a
	/// property, prints the manager's fields and disposes the dialog.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: RunDialog <Dialog> [Name[=value]]...");
				return 1;
			}
			try
			{
				using DialogSession session = DialogSession.Open(args[0], Console.Out);
				for (int i = 1; i < args.Length; i++)
				{
					session.Apply(args[i]);
				}
				session.PrintManager();
				return 0;
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null)
				{
					e = e.InnerException;
				}
				Console.Error.WriteLine($"error: {e.Message}");
				return 1;
			}
		}
	}
}
