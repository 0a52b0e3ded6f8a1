using System;
using System.Threading;

namespace HoursTracker.CloudService
{
    /// <summary>
    /// Starts the cloud service stand-in on the port given on the command line and keeps it
    /// answering until the process is stopped (Ctrl+C).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CloudService.exe <port>");
                return 2;
            }
            using (new CloudService(port))
            {
                Console.WriteLine("Cloud service answering on http://localhost:{0} (set it as the app's service address)", port);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
