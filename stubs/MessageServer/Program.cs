// Stand-in for the apps' message server (not in the repository, not rebuilt): a plain loopback server on 127.0.0.1:5222 built on 005's receiver side; its accounts and server-owned lists come from the data file given on the command line.
using System;
using System.Threading;

namespace MessageServer
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			if (args.Length != 1) {
				Console.Error.WriteLine ("usage: MessageServer DATA-FILE");
				return 2;
			}
			using (var server = new MessageServer (ServerData.Load (args [0]), Console.Out)) {
				server.Start ();
				Console.WriteLine ($"message server stand-in listening on {server.Endpoint}");
				// The responders' desk reads typed lines until the input ends (none when started in the background).
				string line;
				while ((line = Console.ReadLine ()) != null)
					Desk.Do (server, line);
				Thread.Sleep (Timeout.Infinite);
			}
			return 0;
		}
	}
}
