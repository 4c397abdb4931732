// Stand-in for RT's trading server and market-data feed (outside servers that cannot be had
// here), written from RT's code (its client, src/RT/Client.cs). This file: the command line and the
// console commands.
using System;
using System.Globalization;
using System.Threading;

namespace RtServer
{
    public static class Program
    {
        const string Usage =
            "usage: mono RtServer.exe [-port N] [-users FILE] [-quotes FILE] [-log FILE]\n" +
            "                         [-fee X] [-balance X] [-locate-rate X] [-locate-seconds N]\n" +
            "                         [-min-version V]\n" +
            "defaults: -port 22490 -users users.txt -quotes quotes.txt -fee 0.007 -balance 25000\n" +
            "          -locate-rate 0.01 -locate-seconds 10; the feed is on ports 30100 and 30000.\n" +
            "commands on standard input: drop (end every client link, keep listening), quit";

        public static int Main(string[] args)
        {
            var o = new ServerOptions();
            var en = CultureInfo.GetCultureInfo("en-US");
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string name = args[i].TrimStart('-').ToLowerInvariant();
                    if (name == "help" || name == "h" || name == "?")
                    {
                        Console.WriteLine(Usage);
                        return 0;
                    }
                    if (i + 1 >= args.Length)
                        throw new ArgumentException("no value after " + args[i]);
                    string v = args[++i];
                    switch (name)
                    {
                        case "port": o.Port = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "users": o.UsersFile = v; break;
                        case "quotes": o.QuotesFile = v; break;
                        case "log": o.LogFile = v; break;
                        case "fee": o.Fee = decimal.Parse(v, NumberStyles.Float, en); break;
                        case "balance": o.Balance = decimal.Parse(v, NumberStyles.Float, en); break;
                        case "locate-rate": o.LocateRate = decimal.Parse(v, NumberStyles.Float, en); break;
                        case "locate-seconds": o.LocateSeconds = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "min-version": o.MinVersion = Version.Parse(v); break;
                        default: throw new ArgumentException("unknown option " + args[i - 1]);
                    }
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var server = new Server(o);
            try
            {
                server.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot start: " + ex.Message);
                server.Stop();
                return 1;
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                switch (line.Trim().ToLowerInvariant())
                {
                    case "":
                        break;
                    case "drop":
                        server.DropClients();
                        break;
                    case "quit":
                    case "exit":
                        server.Stop();
                        return 0;
                    default:
                        Console.WriteLine("commands: drop, quit");
                        break;
                }
            }
            // Standard input closed (e.g. started in the background): serve until killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
