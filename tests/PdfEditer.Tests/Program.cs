using System;
using System.Runtime.InteropServices;
using Xunit.Runner.InProc.SystemConsole;

namespace PdfEditer.Tests
{
    internal static class Program
    {
        [DllImport("libc")]
        private static extern void _exit(int status);

        public static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            // Mono 6.8 at times aborts while it stops the threads still running at exit (the
            // runner's timers, the window thread); the result is known, so the process ends now.
            Console.Out.Flush();
            _exit(result);
            return result;
        }
    }
}
