using System;
using System.IO;
using RunDialog;

namespace DrabeVex.Tests
{
	public static class DialogRun
	{
		/// <summary>
		/// Opens the dialog as the example does, runs the arguments, hands the open session to check,
		/// disposes the dialog and returns what it printed.
		/// </summary>
		public static string Run(string dialog, Action<DialogSession> check, params string[] arguments)
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open(dialog, output))
			{
				foreach (string argument in arguments)
				{
					session.Apply(argument);
				}
				check(session);
			}
			return output.ToString();
		}
	}
}
