/*
 * Starts a worker process: it reads optional ports and a publisher address from the arguments,
 * keeps the system awake, builds the processor, message channel and Worker, then polls the
 * worker's Alive flag until it drops. A console-control handler runs the same cleanup on Ctrl-C,
 * close, logoff or shutdown and exits with code -1. After the loop, a restart request launches
 * this executable again with the same three arguments, then cleanup runs and the earlier execution
 * state is restored.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using EvviRex.FSUtils;
using EvviRex.Interfaces;
using EvviRex.LicenseHelper;
using EvviRex.Object.Writer;
using EvviRex.scenProc.DataModel;
using EvviRex.scenProc.Messages;
using EvviRex.scenProc.Processor;
using EvviRex.Utils;

namespace EvviRex.scenProcWorker
{
    internal class Program
    {
        private enum CtrlType
        {
            CTRL_C_EVENT        = 0,
            CTRL_BREAK_EVENT    = 1,
            CTRL_CLOSE_EVENT    = 2,
            CTRL_LOGOFF_EVENT   = 5,
            CTRL_SHUTDOWN_EVENT = 6,
        }

        private delegate bool EventHandler(CtrlType sig);

        /// <summary>
        /// Held in a static field so the delegate passed to native code stays referenced and is not
        /// garbage-collected while the console can still call it.
        /// </summary>
        private static EventHandler _handler;

        [System.Runtime.InteropServices.DllImport("Kernel32")]
        private static extern bool SetConsoleCtrlHandler(EventHandler handler, bool add);

        public static void Main(string[] args)
        {
            // Arguments are positional: one argument overrides only the publishing port, two also
            // override the subscribing port, and a third replaces the local address; a non-numeric
            // port makes Convert.ToInt32 throw before anything starts.
            int publishingPort  = 8000;
            int subscribingPort = 8001;
            string publisherIP = IpAddress.GetLocalIPAddress();

            if (args.Length > 0)
                publishingPort = Convert.ToInt32(args[0]);
            if (args.Length > 1)
                subscribingPort = Convert.ToInt32(args[1]);
            if (args.Length > 2)
                publisherIP = args[2];

            // Keep the system from going to sleep while the worker runs.
            uint originalState = NativeMethods.SetThreadExecutionState(NativeMethods.ES_CONTINUOUS | NativeMethods.ES_SYSTEM_REQUIRED);

            Console.WriteLine("scenProc Worker starting...");

            if (LicenseValidator.Instance.ContainsProductFeature(ProductFeatures.ScenProcCommandLine))
                Console.WriteLine(LicenseValidator.Instance.GetLicensedToInformation());
            ISceneryProcessor processor = new SceneryProcessor(null);
            IMessagePubSub    pubSub    = new MessagePubSub(">tcp://" + publisherIP, publishingPort);
            Console.WriteLine($"Publishing to runner on {publisherIP} using port {publishingPort}");
            var worker = new Worker(processor, pubSub, subscribingPort);
            // The handler ignores which signal arrived; every signal leads to the same cleanup and
            // exit.
            _handler += (CtrlType sig) =>
            {
                Console.WriteLine("Ctrl-C or application close encountered");

                worker.Cleanup();

                // have to sleep here, else in Windows 7, cleanup code doesn't have time to execute.
                Thread.Sleep(500);

                // Environment.Exit ends the process here, so the return below is not reached in
                // practice.
                Environment.Exit(-1);
                return true;
            };
            SetConsoleCtrlHandler(_handler, true);

            // wait until exit command is received
            while (worker.Alive)
            {
                Thread.Sleep(500);
            }

            if (worker.Restart)
            {
                // The new process gets the same ports and address, so it reconnects to the same
                // runner; this process still runs Cleanup afterwards.
                Process.Start(Application.ExecutablePath, $"{publishingPort} {subscribingPort} {publisherIP}");
            }

            worker.Cleanup();

            // have to sleep here, else in Windows 7, cleanup code doesn't have time to execute.
            Thread.Sleep(500);

            // Restore original execution state
            NativeMethods.SetThreadExecutionState(originalState);
        }
    }
}
