/*
 * Runs a message broker, a worker and subscribers in one process over loopback TCP. One test
 * starts a worker and sends it jobs through a publisher that also hears every topic, then checks
 * the messages the worker reports back. The other test checks that subscribers hear only the
 * topics they subscribed to. Each test takes its ports from the operating system and builds its
 * own broker on them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EvviRex.Interfaces;
using EvviRex.scenProc.Messages;
using EvviRex.scenProc.Processor;
using EvviRex.scenProcWorker;
using Xunit;

namespace EvviRex.Tests
{
    public class WorkerTests
    {
        private const string Address = ">tcp://127.0.0.1";

        [Fact]
        public void WorkerRunsAGoodJobAndFailsABadOne()
        {
            // Publishers are given the first port and subscriptions the second.
            int publishPort = FreePort(), subscribePort = FreePort();
            new MessageBroker(publishPort, subscribePort);
            var heard = new BlockingCollection<WorkerMessage>();
            var runner = new MessagePubSub(Address, publishPort);
            // The empty topic subscribes the runner to everything, so it also hears the StartJob
            // it publishes, which RunJob skips.
            runner.Subscribe(subscribePort, "");
            runner.MessageReceived += heard.Add;
            var processor = new SceneryProcessor(null);
            var worker = new Worker(processor, new MessagePubSub(Address, publishPort), subscribePort);
            // The worker runs in this process, and the messages for it carry this process's id.
            var id = Process.GetCurrentProcess().Id.ToString();
            var good = Path.GetTempFileName();
            var bad = Path.GetTempFileName();
            try
            {
                // The worker reports idle before any job is sent.
                Assert.IsType<WorkerIdle>(Next(heard, m => m is WorkerIdle));
                File.WriteAllLines(good, new[] { "# good", "ImportOGR|@0@|*|NOREPROJ", "SplitGrid|LOD9|*" });
                File.WriteAllLines(bad, new[] { "SplitGrid|LOD9|*", "NoSuchStep|x" });

                // The good script yields four log messages and then success; the bad one, with an
                // unknown step, ends in failure.
                Assert.Equal(new[] { "LogMessage", "LogMessage", "LogMessage", "LogMessage", "JobSucceeded" }, RunJob(runner, heard, id, good));
                Assert.Equal("JobFailed", RunJob(runner, heard, id, bad).Last());

                // A cancel while idle keeps the worker, and a later exit does not restart it.
                runner.PublishMessage(new CancelJob(id));
                runner.PublishMessage(new ExitWorker(id));
                // Waits for the exit report before reading the worker's flags.
                Next(heard, m => m is WorkerExited);
                Assert.False(worker.Alive || worker.Restart);
            }
            finally
            {
                worker.Cleanup();
                // EventDistributor.Instance is shared across tests, so the worker and processor
                // are unregistered from it here.
                EventDistributor.Instance.UnRegisterComponent(worker);
                EventDistributor.Instance.UnRegisterComponent(processor);
                File.Delete(good);
                File.Delete(bad);
            }
        }

        [Fact]
        public void SubscribersHearOnlyTheirTopics()
        {
            int publishPort = FreePort(), subscribePort = FreePort();
            new MessageBroker(publishPort, subscribePort);
            var worker12 = Listen(publishPort, subscribePort, "12", "ALL");
            var everyone = Listen(publishPort, subscribePort, "");
            // The pause gives both subscriptions time to connect before publishing starts.
            Thread.Sleep(500);
            var publisher = new MessagePubSub(Address, publishPort);
            // What is sent before the connections are made is lost: send until both hear, then start afresh.
            for (int i = 0; i < 50 && (worker12.Count == 0 || everyone.Count == 0); i++)
            {
                publisher.PublishMessage(new WorkerIdle("ALL"));
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            // The non-short-circuit | drains both collections on each pass; || would stop taking
            // from the second while the first still had items.
            while (worker12.TryTake(out _) | everyone.TryTake(out _)) { }
            foreach (var topic in new[] { "123", "ALL", "12" })
                publisher.PublishMessage(new WorkerIdle(topic));

            // "123" begins with "12" yet must not reach the subscriber of "12", which hears "ALL"
            // and then "12".
            Assert.Equal(new[] { "ALL", "12" }, Take(worker12, 2));
            Assert.Equal(new[] { "123", "ALL", "12" }, Take(everyone, 3));
        }

        private static string[] RunJob(IMessagePubSub runner, BlockingCollection<WorkerMessage> heard, string id, string script)
        {
            runner.PublishMessage(new StartJob(id) { Script = script, UserVariables = new[] { "roads.shp" } });
            var messages = new List<WorkerMessage>();
            // Its own StartJob is skipped, and collection stops at the first success or failure.
            do
                messages.Add(Next(heard, m => !(m is StartJob)));
            while (!(messages.Last() is JobSucceeded || messages.Last() is JobFailed));
            return messages.Select(m => m.GetType().Name).ToArray();
        }

        private static WorkerMessage Next(BlockingCollection<WorkerMessage> heard, Func<WorkerMessage, bool> wanted)
        {
            // Each wait lasts up to 10 seconds; unwanted messages are dropped, and a wait that
            // runs out throws TimeoutException.
            while (heard.TryTake(out var message, 10000))
                if (wanted(message))
                    return message;
            throw new TimeoutException();
        }

        private static BlockingCollection<string> Listen(int publishPort, int subscribePort, params string[] topics)
        {
            var heard = new BlockingCollection<string>();
            // Each listener gets its own connection and records only the topics of the messages it
            // hears.
            var pubSub = new MessagePubSub(Address, publishPort);
            pubSub.Subscribe(subscribePort, topics);
            pubSub.MessageReceived += m => heard.Add(m.Topic);
            return heard;
        }

        private static string[] Take(BlockingCollection<string> heard, int count)
        {
            var topics = new List<string>();
            // Waits up to 5 seconds for each topic until enough have arrived.
            while (topics.Count < count && heard.TryTake(out var topic, 5000))
                topics.Add(topic);
            // The pause and the Concat add any topic that arrives late, so an extra topic fails
            // the comparison.
            Thread.Sleep(200);
            return topics.Concat(heard).ToArray();
        }

        internal static int FreePort()
        {
            // Port 0 lets the operating system pick a free loopback port, which is read and then
            // released for the test to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
