/*
 * Tests the batch runner and the workflow. One test runs a real broker, MessagePubSub and
 * scenProcWorker.exe process through a good job and a bad one. Others drive BatchRunner through
 * FakeBus to count requeues and check the saved queue. Others cover the runner form's mail
 * notification, how JobGenerator splits an area into tiles, and TerrainLod name round trips. The
 * rest check the order in which Workflow runs scripts over tiles and groups. Several tests write
 * to scenProcBatchRunnerSettings.Default, which is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using EvviRex.Autogen;
using EvviRex.Geometry;
using EvviRex.scenProc.Messages;
using EvviRex.scenProcBatchRunner;
using Xunit;

// The tests run one at a time: the worker process's first message is lost when this process is too busy to take up
// its connection in time, and the processes started beside the bus tests upset their timed waits.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvviRex.Tests
{
    public class RunnerTests
    {
        /// <summary>
        /// FakeBus records published messages, and Receive raises MessageReceived directly with no
        /// null check, so a handler must be attached first, as the runner built on it does.
        /// </summary>
        class FakeBus : IMessagePubSub
        {
            public event MessageReceivedHandler MessageReceived;
            public List<WorkerMessage> Sent = new List<WorkerMessage>();
            public void Subscribe(int port, params string[] topics) { }
            public void PublishMessage(WorkerMessage message) { Sent.Add(message); }
            public void Receive(WorkerMessage message) { MessageReceived(message); }
        }

        [Fact]
        public void RunnerRunsAGoodAndABadJobOnAWorkerProcess()
        {
            // With requeuing off, the bad job fails on its first try.
            scenProcBatchRunnerSettings.Default.AutoRequeueFailed = false;
            int publishPort = WorkerTests.FreePort(), subscribePort = WorkerTests.FreePort();
            new MessageBroker(publishPort, subscribePort);
            var pubSub = new MessagePubSub(">tcp://127.0.0.1", publishPort);
            pubSub.Subscribe(subscribePort, "");
            var runner = new BatchRunner(pubSub);
            string good = Path.GetTempFileName(), bad = Path.GetTempFileName();
            File.WriteAllLines(good, new[] { "SplitGrid|@0@|*" });
            File.WriteAllLines(bad, new[] { "NoSuchStep|x" });
            // The worker is given the two broker ports as arguments.
            var worker = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scenProcWorker.exe"),
                publishPort + " " + subscribePort) { UseShellExecute = false });
            try
            {
                // The good job's variable "LOD9" fills @0@; the bad script names a step that does
                // not exist.
                runner.AddJobs(new List<Job> { new Job { Script = good, UserVariables = { "LOD9" } }, new Job { Script = bad } });
                runner.ToggleProcessing(true);
                // This polls for up to 600 × 100 ms = 60 seconds. CheckIdleWorkers runs on each
                // pass so queued jobs are handed to the idle worker.
                for (int i = 0; i < 600 && runner.JobsDone.Count < 2; i++)
                {
                    runner.CheckIdleWorkers();
                    Thread.Sleep(100);
                }

                Assert.Equal(new[] { JobStatus.Succeeded, JobStatus.Failed }, runner.JobsDone.Select(j => j.Status).ToArray());
                Assert.Contains(runner.JobsDone[0].Log, line => line.Contains("SplitGrid"));
            }
            finally
            {
                // The worker is asked to exit and is killed if it is still running after 10
                // seconds, so no worker process outlives the test.
                runner.CommandExitAllWorkers();
                if (!worker.WaitForExit(10000))
                    worker.Kill();
                File.Delete(good);
                File.Delete(bad);
            }
        }

        [Fact]
        public void NotificationToAnUnreachableMailServerLeavesTheRunnerRunning()
        {
            // Fresh ports, an address and an unreachable mail server set up the form's
            // notification.
            scenProcBatchRunnerSettings.Default.PublishPort = WorkerTests.FreePort();
            scenProcBatchRunnerSettings.Default.SubscribePort = WorkerTests.FreePort();
            scenProcBatchRunnerSettings.Default.EmailAddress = "me@example.test";
            // Nothing listens on this machine's mail port, so the connection is refused.
            scenProcBatchRunnerSettings.Default.SMTPServer = "localhost";
            using (var form = new MainForm())
            {
                // As the notification timer's tick calls it; an exception here ends the runner.
                typeof(MainForm).GetMethod("TimNotificationTick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
            }
        }

        [Fact]
        public void GeneratedJobsCarryTheTileBoxAndItsTerrainLodName()
        {
            // At level 2 a tile is 90/4 = 22.5 by 120/4 = 30, so an area 45 high and 60 wide holds
            // 2 × 2 tiles.
            var jobs = new JobGenerator("a.spc", 2, UserVariableType.LODBoundingBox, UserVariableType.LOD2Name)
                .GenerateAreaJobs(0, 0, 45, 60, false);

            Assert.Equal(4, jobs.Count);
            // The box reads as minX;maxX;minY;maxY, the same order as the format below.
            Assert.Equal("0;30;0;22.5", jobs[0].UserVariables[0]);
            foreach (Job job in jobs)
            {
                // The second variable is a tile name, and decoding it must give the same box as
                // the first variable.
                BoundingBox box = TerrainLod.GetFromString(job.UserVariables[1]).Extends;
                Assert.Equal(string.Format("{0};{1};{2};{3}", box.min.x, box.max.x, box.min.y, box.max.y), job.UserVariables[0]);
            }
        }

        [Fact]
        public void TerrainLodNamesRoundTripToTheTileHoldingThePoint()
        {
            // A fixed seed makes the test use the same points on every run.
            var random = new Random(1);
            for (int lod = 0; lod <= 13; lod++)
            {
                var p = new Vector3D(random.NextDouble() * 360 - 180, random.NextDouble() * 180 - 90, 0);
                // The second argument equals the name's length; at lod + 2 the tile is 90/2^lod by
                // 120/2^lod, so 90 × 120 when lod is 0.
                TerrainLod tile = TerrainLod.GetFromCenterCoordinate(p, lod + 2);
                BoundingBox box = TerrainLod.GetFromString(tile.Name).Extends;

                Assert.Equal(lod + 2, tile.Name.Length);
                Assert.Equal(tile.Name, TerrainLod.GetFromCenterCoordinate(box.Center, lod + 2).Name);
                // The box is half-open: it includes its minimum edges but not its maximum edges.
                Assert.True(box.min.x <= p.x && p.x < box.max.x && box.min.y <= p.y && p.y < box.max.y);
                Assert.Equal(90 / Math.Pow(2, lod), box.max.y - box.min.y, 9);
                Assert.Equal(120 / Math.Pow(2, lod), box.max.x - box.min.x, 9);
            }
            // A point on the 180° meridian gives a tile that ends exactly at 180.
            Assert.Equal(180, TerrainLod.GetFromCenterCoordinate(new Vector3D(180, 10, 0), 10).Extends.max.x, 9);
            Assert.Equal(TerrainLod.QMIDName(new Vector3D(0.1, 0.1, 0), 3), TerrainLod.QMIDName(new Vector3D(2.9, 2.1, 0), 3));
            // The two points on either side of longitude 0 give different names.
            Assert.NotEqual(TerrainLod.QMIDName(new Vector3D(0.1, 0.1, 0), 3), TerrainLod.QMIDName(new Vector3D(-0.1, 0.1, 0), 3));
        }

        [Fact]
        public void BlankWaterMasksExcludeNoTileAtAnyLod()
        {
            for (int lod = 0; lod <= 13; lod++)
            {
                double s = 90 / Math.Pow(2, lod);
                var generator = new JobGenerator("a.spc", lod, UserVariableType.None, UserVariableType.None);
                // Passing true asks for water-mask filtering; with blank masks all four tiles of
                // the area remain at every level.
                Assert.Equal(4, generator.GenerateAreaJobs(-s, -s, s, s, true).Count);
            }
        }

        [Fact]
        public void SavedQueueLoadsBack()
        {
            var runner = new BatchRunner(new FakeBus());
            runner.AddJobs(new List<Job> { new Job { Script = "a.spc", UserVariables = { "1;2;3;4" } } });
            var serializer = new DataContractSerializer(typeof(List<Job>));
            var stream = new MemoryStream();

            // As the Save queue button writes it.
            serializer.WriteObject(stream, runner.JobsQueue.ToList());
            stream.Position = 0;
            // The queue is round-tripped in memory through the same serializer type that the save
            // uses.
            var jobs = (List<Job>)serializer.ReadObject(stream);

            Assert.Equal("a.spc", jobs.Single().Script);
            Assert.Equal("1;2;3;4", jobs.Single().UserVariables.Single());
        }

        [Fact]
        public void FailedJobIsRequeuedUpToTheCountThenFails()
        {
            scenProcBatchRunnerSettings.Default.AutoRequeueFailed = true;
            // Tracing three rounds: the first and second failures are requeued, which counts 2,
            // and the third failure marks the job as failed. That gives three StartJob messages
            // and an empty queue.
            scenProcBatchRunnerSettings.Default.RequeueCount = 2;
            var bus = new FakeBus();
            var runner = new BatchRunner(bus);
            runner.AddJob(new Job { Script = "bad.spc" });
            bus.Receive(new WorkerIdle("7"));
            // A second, idle worker finds the queue empty while the job runs; processing stays on.
            bus.Receive(new WorkerIdle("8"));
            runner.ToggleProcessing(true);

            for (int i = 0; i < 3; i++)
            {
                // Each round hands the queued job to worker 7, and then that worker reports that
                // the job failed.
                runner.CheckIdleWorkers();
                bus.Receive(new JobFailed("7"));
            }

            Assert.Equal(3, bus.Sent.OfType<StartJob>().Count());
            Assert.Equal(2, runner.JobsRequeued);
            Assert.Equal(1, runner.JobsFailed);
            Assert.Empty(runner.JobsQueue);
        }

        [Fact]
        public void WorkflowFeedsEachScriptOnEachTileInTurn()
        {
            var workflow = new Workflow();
            workflow.AddScript(new WorkflowScript("a.spc") { LODSize = LodSize.LOD4, UserVariable0 = UserVariableType.LOD4Name });
            workflow.AddScript(new WorkflowScript("b.spc") { LODSize = LodSize.LOD4, UserVariable0 = UserVariableType.LOD4Name });
            // At LOD4 a tile is 120/16 = 7.5 degrees wide, so longitudes 5 and 20 fall into
            // different tiles.
            string first = TerrainLod.GetFromCenterCoordinate(new Vector3D(5, 50, 0), 6).Name;
            string second = TerrainLod.GetFromCenterCoordinate(new Vector3D(20, 50, 0), 6).Name;
            workflow.AddTile(first);
            workflow.AddTile(second);
            string file = Path.GetTempFileName();
            // The order is checked on the reloaded copy, so any loss in saving would show up here.
            workflow.Save(file);
            workflow = Workflow.Load(file);
            File.Delete(file);

            var batches = new List<string>();
            for (int i = 0; i < 10; i++)
            {
                // Each call returns the next batch of jobs; the loop ends at the first empty
                // batch, or after 10 calls.
                workflow.ProcessFinishedTiles(false, true, out List<Job> jobs, out bool groupChanged);
                if (jobs.Count == 0)
                    break;
                batches.Add(jobs.Single().Script + " " + jobs.Single().UserVariables.Single());
            }

            // Each batch holds one job, and a tile runs through both scripts before the next tile
            // starts.
            Assert.Equal(new[] { "a.spc " + first, "b.spc " + first, "a.spc " + second, "b.spc " + second }, batches);
            Assert.Equal(WorkflowTileStatus.Done, workflow.ActiveGroup.SelectTile(second).GetPrimaryStatus());
        }

        [Fact]
        public void AfterAGroupChangeAOnceOnlyScriptRunsOnceForAllTilesOfTheNewGroup()
        {
            var workflow = new Workflow();
            workflow.AddScript(new WorkflowScript("once.spc") { ProcessOnlyOnce = true });
            workflow.AddTile(TerrainLod.GetFromCenterCoordinate(new Vector3D(5, 50, 0), 6).Name);
            workflow.AddGroup(new WorkflowGroup(workflow.GetScripts()));
            workflow.AddTile(TerrainLod.GetFromCenterCoordinate(new Vector3D(20, 50, 0), 6).Name);
            workflow.AddTile(TerrainLod.GetFromCenterCoordinate(new Vector3D(35, 50, 0), 6).Name);
            // Processing starts from the first group, which holds one tile.
            workflow.ActivateGroup(0);

            int batches = 0;
            for (; batches < 10; batches++)
            {
                workflow.ProcessFinishedTiles(false, true, out List<Job> jobs, out bool groupChanged);
                if (jobs.Count == 0)
                    break;
            }

            // There are two batches: one for the first group's tile, and one that runs the
            // once-only script for both tiles of the new group together.
            Assert.Equal(2, batches);
            Assert.All(workflow.ActiveGroup.GetTiles(), tile => Assert.Equal(WorkflowTileStatus.Done, tile.GetPrimaryStatus()));
        }

        [Fact]
        public void TileWithAnErrorShowsItAsSecondaryStatusAndResetRetriesOnlyThatScript()
        {
            var a = new WorkflowScript("a.spc");
            var b = new WorkflowScript("b.spc");
            var scripts = new List<WorkflowScript> { a, b };
            var group = new WorkflowGroup(scripts);
            group.AddTile("1234", scripts);
            WorkflowTile tile = group.SelectTile("1234");
            tile.SetStatus(a, WorkflowTileStatus.Done);
            // Script b ends with an error while a succeeds.
            tile.SetStatus(b, WorkflowTileStatus.DoneWithError);

            Assert.Equal(WorkflowTileStatus.Done, tile.GetPrimaryStatus());
            // The error appears as the secondary status, while the primary status stays Done, and
            // the tile still counts as done.
            Assert.Equal(WorkflowTileStatus.DoneWithError, tile.GetSecondaryStatus());
            Assert.True(tile.IsDone(scripts, group));

            // Only the errored script goes back to NotRan, so a keeps its Done status and the tile
            // is no longer done.
            group.ResetTile("1234", false, scripts);

            Assert.Equal(WorkflowTileStatus.Done, tile.GetStatus(a));
            Assert.Equal(WorkflowTileStatus.NotRan, tile.GetStatus(b));
            Assert.False(tile.IsDone(scripts, group));
        }
    }
}
