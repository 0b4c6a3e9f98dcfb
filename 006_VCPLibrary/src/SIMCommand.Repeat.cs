using Communication;
using System;
using System.Linq;
using System.Text;

namespace VCPLibrary
{
	/// <summary>
	/// Asynchronous SIM command.
	/// </summary>
	public class SIMCommand
	{
		private ICommunication port;
		private AsyncReceiveHandler handler = null;

		/// <summary>
		/// Creates a SIMCommand object for a given AT port.
		/// </summary>
		/// <param name="port">AT port</param>
		public SIMCommand(ICommunication port)
		{
			this.port = port;
		}

		/// <summary>
		/// Starts asynchronous SIM command.
		/// </summary>
		/// <param name="cmd">command name</param>
		/// <param name="args">parameters (comma separated)</param>
		/// <param name="onResponse">function to call when command was successful</param>
		/// <returns>true if the command was accepted and the response is awaited</returns>
		public bool InvokeAsync(string cmd, string args, Action<string, string[]> onResponse)
		{
			// execute command
			try
			{
				string s = "?" + cmd;
				if (args != null && args != "")
					s += ":" + args;
				s += "\r\n";
				// The port must first echo the request line, for example "?sim_ep:1234\r\n", or
				// the command counts as rejected.
				byte[] response = port.executeCommand(s, new ParserTextLine(), 100);
				string responseString = Encoding.ASCII.GetString(response);
				if (responseString != "?" + cmd + "\r\n")
					return false;

				// Drops any earlier pending receive, so only the newest command gets the response.
				Cancel();
				handler = port.receiveAsync(new ParserTextLine(), (data) =>
				{
					string msg = Encoding.ASCII.GetString(data);
					if (!msg.StartsWith(cmd))
					{
						// A line that does not begin with the command name reports "error", which
						// InvokeCommand treats as failure.
						onResponse("error", new string[] { });
						return;
					}
					string rest = msg.Substring(cmd.Length);
					if (!rest.StartsWith(":"))
					{
						// command OK
						onResponse(cmd, new string[] { });
						return;
					}
					// For example "sim_cr:3,10" gives the trimmed fields "3" and "10".
					string[] strings = rest.Substring(1).Split(new char[] { ',' });
					string[] astr = strings.Select(str => str.Trim()).ToArray();
					onResponse(cmd, astr);
				});
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Cancels a pending asynchronous command.
		/// </summary>
		public void Cancel()
		{
			if (handler != null)
			{
				port.cancelAsyncReceive(handler);
				handler = null;
			}
		}
	}
}
