/*
 * Message pumping for the tests that drive forms on the test thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    static class Ui
    {
        /// <summary>Handles window messages until until() holds or ms have passed.</summary>
        public static void Pump(Func<bool> until, int ms = 20000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!until() && w.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(5); }
        }
    }
}
