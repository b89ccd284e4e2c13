/*
 * Tests the scenProc editor and its tools. RunBatch starts scenProc.exe under mono in batch mode
 * and reads back its log. Editor hosts MainWindow in this process, drives its private handlers by
 * reflection and pumps the message loop until a condition holds. Both work in a GUID-named
 * temporary folder and delete it afterwards. Editor also swaps the synchronization context and
 * registers with EventDistributor, and its Dispose undoes both, so each test wraps it in using.
 * The last tests cover the LOD/QMID calculator, the autogen merge and the recent-files list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DigitalRune.Windows.TextEditor;
using EvviRex.Interfaces;
using EvviRex.scenProc;
using EvviRex.Utils;
using Xunit;

namespace EvviRex.Tests
{
    public class ConfigEditorTests
    {
        private const string Configuration = "# batch\nImportOGR|roads.osm|*|NOREPROJ\nSplitGrid|LOD@0@|*\nExportBGL|out|@1@\n";

        // Runs scenProc.exe in batch mode in a folder of its own (settings included) and returns its log.
        private static string RunBatch(string configuration, params string[] values)
        {
            // A GUID name keeps each run's folder apart from other runs and from folders left
            // behind.
            string folder = Path.Combine(Path.GetTempPath(), "scenProcTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "job.spc"), configuration);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scenProc.exe");
            // The extra values are appended as separate command-line arguments after the /log
            // option.
            var start = new ProcessStartInfo("mono", $"\"{exe}\" job.spc /run /log out.log {string.Join(" ", values)}")
            {
                UseShellExecute = false,
                WorkingDirectory = folder
            };
            // Pointing XDG_DATA_HOME into the folder keeps the child process's per-user data,
            // settings included, inside it, so they are deleted along with it.
            start.EnvironmentVariables["XDG_DATA_HOME"] = folder;
            using (Process process = Process.Start(start))
            {
                // If the process does not exit within 60 seconds the assertion fails, and the
                // folder is not deleted.
                Assert.True(process.WaitForExit(60000), "scenProc did not close");
            }
            // The log is read only after the process has exited, so it is complete.
            string log = File.ReadAllText(Path.Combine(folder, "out.log"));
            Directory.Delete(folder, true);
            return log;
        }

        // The editor in this process, started as scenProc.exe is, on job.spc in a folder of its own. It records the
        // progress messages of the scan and the run, in order.
        private sealed class Editor : IReceiveProgressMessage, IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "scenProcTest_" + Guid.NewGuid().ToString("N"));
            public readonly List<string> Progress = new List<string>();
            public MainWindow Window;
            private System.Windows.Forms.Timer answer;
            /// <summary>
            /// Captured at construction so Dispose can restore them after Start and the window have
            /// changed them.
            /// </summary>
            private readonly string currentFolder = Directory.GetCurrentDirectory();
            private readonly SynchronizationContext context = SynchronizationContext.Current;

            public Editor(string configuration)
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(FilePath("job.spc"), configuration);
            }

            public string FilePath(string name) => Path.Combine(Folder, name);

            public void Start(params string[] args)
            {
                // The workers report to the window's thread, as under Application.Run.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The path of job.spc always comes first, followed by any extra arguments such as
                // /run.
                Window = new MainWindow(new[] { FilePath("job.spc") }.Concat(args).ToArray());
                // Registering makes OnProgressMessage receive the messages that the tests compare.
                EventDistributor.Instance.RegisterComponent(this);
                Window.Show();
            }

            public T Get<T>(string field) => (T)typeof(MainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);

            /// <summary>
            /// The sender defaults to the window, which matches the (sender, e) signature of the
            /// event handlers being called.
            /// </summary>
            public void Call(string method, object e, object sender = null) => typeof(MainWindow).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new[] { sender ?? Window, e });

            public void PumpUntil(Func<bool> done)
            {
                // Each pass checks done first, then pumps pending messages with DoEvents, so
                // timers and worker completions posted to the window's context get handled. The
                // wait fails after 20 seconds.
                for (Stopwatch watch = Stopwatch.StartNew(); !done(); Thread.Sleep(1))
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                    Application.DoEvents();
                }
            }

            // Clicks button on the next dialog the window opens, after doing before to it.
            public void Answer(string button, Action<Form> before = null)
            {
                // A Windows Forms timer ticks on this thread even while a modal dialog runs its
                // own message loop, so it can click a dialog that the call under test is blocked
                // on.
                answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (sender, e) =>
                {
                    // Only modal forms count. The timer is disposed on the first hit, so a later
                    // dialog is never clicked. Single throws unless exactly one button has that
                    // text.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        answer.Dispose();
                        before?.Invoke(dialog);
                        dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                    }
                };
                answer.Start();
            }

            public void OnProgressMessage(double progress, string activity)
            {
                // The lock serializes additions from whichever thread reports.
                lock (Progress)
                {
                    Progress.Add(activity);
                }
            }

            public void Dispose()
            {
                answer?.Dispose();
                EventDistributor.Instance.UnRegisterComponent(this);
                if (Window != null)
                {
                    EventDistributor.Instance.UnRegisterComponent(Window);
                    Window.Dispose();
                }
                SynchronizationContext.SetSynchronizationContext(context);
                // The current directory is restored before the delete so that the folder is not in
                // use as it.
                Directory.SetCurrentDirectory(currentFolder);
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void ARunStartedWhileTheQuickScanRunsWaitsForItAndKeepsTheControls()
        {
            // Both scan messages must come before the run's first step, which shows that the run
            // waited for the scan.
            string[] expected = { "Scanning big.osm", "Scanning small.osm", "ImportOGR", "ImportOGR", "SplitGrid", "ExportBGL", "Done" };
            // First Run clicked during the scan the validation starts after the load, then the batch form.
            foreach (string[] args in new[] { new string[0], new[] { "/run" } })
            {
                // The configuration imports two files, so the scan has two files to report.
                using (var editor = new Editor("ImportOGR|big.osm|*|NOREPROJ\nImportOGR|small.osm|*|NOREPROJ\nSplitGrid|LOD8|*\nExportBGL|out|name\n"))
                {
                    // Big enough that the scan is still reading it when the run starts.
                    File.WriteAllText(editor.FilePath("big.osm"), "<osm>" + new StringBuilder().Insert(0, "<tag k=\"building\" v=\"yes\"/>", 200000) + "</osm>");
                    File.WriteAllText(editor.FilePath("small.osm"), "<osm><tag k=\"highway\" v=\"road\"/></osm>");
                    editor.Start(args);
                    var scan = editor.Get<System.ComponentModel.BackgroundWorker>("bwScan");
                    var run = editor.Get<System.ComponentModel.BackgroundWorker>("bwRun");
                    bool enabledDuringRun = false;
                    // When the scan finishes, this records whether the run was already busy while
                    // the Run button was still enabled; the test requires this never to happen.
                    scan.RunWorkerCompleted += (sender, e) => enabledDuringRun |= run.IsBusy && editor.Get<ToolStripButton>("cmdRun").Enabled;
                    // Without /run, the test waits for the scan to start and then clicks Run
                    // during it. With /run, the window starts the run itself.
                    if (args.Length == 0)
                    {
                        editor.PumpUntil(() => scan.IsBusy);
                        editor.Call("cmdRun_Click", EventArgs.Empty);
                    }
                    // The test waits until both workers are idle and "Done" has arrived, so the
                    // progress list is complete before it is compared.
                    editor.PumpUntil(() => !run.IsBusy && !scan.IsBusy && editor.Progress.Contains("Done"));

                    Assert.Equal(expected, editor.Progress);
                    Assert.False(enabledDuringRun);
                }
            }
        }

        [Fact]
        public void AFolderPickedForAnEmptyArgumentIsPutThere()
        {
            using (var editor = new Editor("ExportBGL||name\n"))
            {
                editor.Start();
                TextEditorControl text = editor.Get<TextEditorControl>("txtConfiguration");
                // "ExportBGL|" is 10 characters long, so column 10 puts the caret in the empty
                // argument between the two pipes.
                text.ActiveTextAreaControl.Caret.Column = 10;
                // The dialog's first folder is the desktop.
                editor.Answer("OK", dialog => { TreeView tree = dialog.Controls.OfType<TreeView>().Single(); tree.SelectedNode = tree.Nodes[0]; });
                editor.Call("selectFolderToolStripMenuItem_Click", EventArgs.Empty);

                // The picked folder fills the empty argument, and the text comes back with a CRLF
                // line ending.
                Assert.Equal($"ExportBGL|{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}|name\r\n", text.Text);
            }
        }

        [Fact]
        public void ADroppedFileAsksToSaveTheEditsAndAFileThatDoesNotLoadLeavesTheOpenFile()
        {
            using (var editor = new Editor("ExportBGL|out|name\n"))
            {
                File.WriteAllText(editor.FilePath("other.spc"), "SplitGrid|LOD8|*\n");
                editor.Start();
                TextEditorControl text = editor.Get<TextEditorControl>("txtConfiguration");
                // Builds drop data that carries a single path in the FileDrop format.
                DragEventArgs Drop(string path) => new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

                text.Document.TextContent = "ExportBGL|out|edited";
                // "Yes" answers the save prompt that the drop raises because the text was edited.
                editor.Answer("Yes");
                editor.Call("txtConfiguration_DragDrop", Drop(editor.FilePath("other.spc")));

                // The edits reach job.spc before other.spc replaces them in the editor.
                Assert.Equal("ExportBGL|out|edited", File.ReadAllText(editor.FilePath("job.spc")));
                Assert.Equal("SplitGrid|LOD8|*\r\n", text.Text);

                // A folder is no file to load, nor is a recent file deleted since: the errors are logged and a save still
                // goes to other.spc.
                editor.Call("txtConfiguration_DragDrop", Drop(editor.Folder));
                // The menu item's text is the path of a recent file; gone.spc is never created.
                editor.Call("OpenRecentFile_Click", EventArgs.Empty, new ToolStripMenuItem(editor.FilePath("gone.spc")));
                // The event log is written to a file so the two logged errors can be checked.
                editor.Get<EvviRex.EventLog.EventLog>("eventLog1").WriteEventLogToFile(editor.FilePath("log.txt"));
                text.Document.TextContent = "SplitGrid|LOD9|*";
                // The save goes to other.spc, the last file that loaded, not to the folder or to
                // gone.spc.
                editor.Call("cmdSave_Click", EventArgs.Empty);

                Assert.Contains("File not found or no access: " + editor.Folder, File.ReadAllText(editor.FilePath("log.txt")));
                Assert.Contains("File not found or no access: " + editor.FilePath("gone.spc"), File.ReadAllText(editor.FilePath("log.txt")));
                Assert.Equal("SplitGrid|LOD9|*", File.ReadAllText(editor.FilePath("other.spc")));
            }
        }

        [Fact]
        public void BatchModeRunsTheFileWritesTheLogAndCloses()
        {
            // The two values replace @0@ and @1@, so the log shows the steps with their arguments
            // substituted.
            string log = RunBatch(Configuration, "8", "name");

            Assert.Contains("Running step SplitGrid (LOD8, *)", log);
            Assert.Contains("Running step ExportBGL (out, name)", log);
            Assert.Contains("Processing done", log);
        }

        [Fact]
        public void BatchModeWithTooFewValuesLogsAnErrorAndClosesWithoutRunning()
        {
            // One value for two placeholders is too few, and nothing is processed.
            string log = RunBatch(Configuration, "8");

            Assert.Contains("Not enough batch variables provided", log);
            Assert.DoesNotContain("Processing", log);
        }

        [Fact]
        public void BatchValuesAreCountedUpToTheFirstMissingNumber()
        {
            // @1@ is missing, so one value is enough and @2@ stays unset when the file runs.
            string log = RunBatch("SplitGrid|LOD@0@|*\nExportBGL|out|@2@\n", "8");

            Assert.DoesNotContain("Not enough batch variables", log);
            Assert.Contains("Line 2: Batch variable @2@ is not set", log);
        }

        [Fact]
        public void CalculatorTurnsAPositionIntoATileAndTheNameBackIntoThatTile()
        {
            using (var form = new LodQmidCalculatorForm())
            {
                // The search includes nested controls and takes the first match; the cast goes
                // through object because Control cannot be cast to T directly.
                T Find<T>(string name) => (T)(object)form.Controls.Find(name, true)[0];
                Find<NumericUpDown>("txtLat").Value = 47.3m;
                Find<NumericUpDown>("txtLon").Value = 8.5m;
                string name = Find<TextBox>("txtName").Text;
                decimal latMin = Find<NumericUpDown>("txtLatMin").Value, lonMin = Find<NumericUpDown>("txtLonMin").Value;

                // The tile spans 90/256 degrees of latitude (0.3515625) and 120/256 of longitude
                // (0.46875), and the chosen point lies inside it.
                Assert.Equal(10, name.Length);
                Assert.Equal(90m / 256, Find<NumericUpDown>("txtLatMax").Value - latMin);
                Assert.Equal(120m / 256, Find<NumericUpDown>("txtLonMax").Value - lonMin);
                Assert.InRange(47.3m, latMin, latMin + 90m / 256);
                Assert.InRange(8.5m, lonMin, lonMin + 120m / 256);

                // Setting the latitude to 0 first moves the tile away, so the name typed next has
                // a visible effect.
                Find<NumericUpDown>("txtLat").Value = 0;
                Find<TextBox>("txtName").Text = name;

                Assert.Equal(name, Find<TextBox>("txtName").Text);
                // Typing the name puts the position at the tile's centre: half of 90/256 is 45/256
                // and half of 120/256 is 60/256.
                Assert.Equal(latMin + 45m / 256, Find<NumericUpDown>("txtLat").Value);
                Assert.Equal(lonMin + 60m / 256, Find<NumericUpDown>("txtLon").Value);
            }
        }

        [Fact]
        public void MergeToolTakesEachTileFromTheLastInputHoldingIt()
        {
            string root = Path.Combine(Path.GetTempPath(), "agnMerge_" + Guid.NewGuid().ToString("N"));
            string a = Path.Combine(root, "a"), b = Path.Combine(root, "b"), output = Path.Combine(root, "out");
            Directory.CreateDirectory(a);
            Directory.CreateDirectory(b);
            // Tile 0124 exists in both inputs, and only b has the .txt file.
            File.WriteAllText(Path.Combine(a, "0123.agn"), "a1");
            File.WriteAllText(Path.Combine(a, "0124.agn"), "a2");
            File.WriteAllText(Path.Combine(b, "0124.agn"), "b2");
            File.WriteAllText(Path.Combine(b, "0125.txt"), "not a tile");

            var tiles = AutogenMergeToolForm.Merge(new[] { a, b }, output);

            // The .txt file is left out; only .agn files are treated as tiles.
            Assert.Equal(new[] { "0123", "0124" }, tiles.Keys);
            // For 0124 the later input, b, wins over a.
            Assert.Equal(Path.Combine(b, "0124.agn"), tiles["0124"]);
            Assert.Equal("a1", File.ReadAllText(Path.Combine(output, "0123.agn")));
            Assert.Equal("b2", File.ReadAllText(Path.Combine(output, "0124.agn")));
            // The output holds only the two merged tiles.
            Assert.Equal(2, Directory.GetFiles(output).Length);
            // The folder is deleted only if every assertion passed.
            Directory.Delete(root, true);
        }

        [Fact]
        public void RecentFilesListTheLastOpenedFirstWithoutDuplicatesAndAtMostTen()
        {
            StringCollection list = null;
            // Tracing the 12 opens: "a", "b", "a" leaves [a, b]; 0..7 bring the list to ten, with
            // "a" last; the final "b" moves to the front instead of being added twice.
            foreach (string file in new[] { "a.spc", "b.spc", "a.spc" }.Concat(Enumerable.Range(0, 8).Select(i => i + ".spc")).Concat(new[] { "b.spc" }))
            {
                // The list starts as null and each call returns the list that is passed to the
                // next call.
                list = LastOpenedFiles.SetRecentlyUsedFile(file, list);
            }

            // Only file names are compared, so the test does not depend on how paths are stored.
            List<string> names = LastOpenedFiles.GetRecentlyUsedFiles(list).Select(Path.GetFileName).ToList();
            Assert.Equal(new[] { "b.spc", "7.spc", "6.spc", "5.spc", "4.spc", "3.spc", "2.spc", "1.spc", "0.spc", "a.spc" }, names);
        }
    }
}
