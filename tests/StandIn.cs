/*
 * Starts the processor stand-in stubs/processor.py for the tests, at the HidDevice path of tests/App.config.
 */
using System.Diagnostics;
using System.IO;
using NUnit.Framework;

namespace Tests
{
    static class StandIn
    {
        public const string Link = "/tmp/processor-test";

        /// <summary>Starts the stand-in at Link with the further arguments and returns once it listens.</summary>
        public static Process Start(string args = "")
        {
            string root = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", ".."));
            Process stub = Process.Start(new ProcessStartInfo("python3", "stubs/processor.py " + Link + " " + args)
            { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true });
            stub.StandardOutput.ReadLine();
            return stub;
        }
    }
}
