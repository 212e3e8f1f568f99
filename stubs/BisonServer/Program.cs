// Plain stand-in for the Bison ERP's web API, not the ERP itself.
// Usage: dotnet run --project stubs/BisonServer -- <url> <data.json>
using System;
using System.IO;
using System.Threading;

namespace BisonServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: BisonServer <url> <data.json>   (url like http://127.0.0.1:5080/)");
                Environment.Exit(2);
            }

            using var standIn = new BisonStandIn(args[0], File.ReadAllText(args[1]));
            Console.WriteLine("Bison stand-in listening on " + standIn.Url + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
