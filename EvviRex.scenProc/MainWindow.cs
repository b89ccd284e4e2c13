/*
 * Hosts an editor for scenProc configuration text, checks it line by line as it changes, and runs
 * it through one SceneryProcessor on background workers. Each edit enables two timers: the scan
 * timer starts a quick attribute scan on bwScan and then re-enables the validation timer, which
 * marks invalid lines and, in /run mode, checks batch variables and starts bwRun. Run and scan
 * both copy the editor text into configContent on the UI thread, and the workers split that copy
 * into command lines. Because both workers share the processor, a run waits while a scan is busy.
 * Progress reaches OnProgressMessage and goes to whichever worker is busy, which shows it in the
 * status strip and the taskbar.
 */
using EvviRex.AF2Utils;
using EvviRex.Autogen;
using EvviRex.ErrorHandler;
using EvviRex.EventLog;
using EvviRex.FSUtils;
using EvviRex.Interfaces;
using EvviRex.Object.Writer;
using EvviRex.scenProc.Processor;
using DigitalRune.Windows.TextEditor;
using DigitalRune.Windows.TextEditor.Completion;
using DigitalRune.Windows.TextEditor.Document;
using DigitalRune.Windows.TextEditor.Highlighting;
using DigitalRune.Windows.TextEditor.Markers;
using Microsoft.VisualBasic.FileIO;
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvviRex.Utils;
using EvviRex.Geometry;
using EvviRex.scenProc.Steps;
using EvviRex.scenProc.DataModel;

namespace EvviRex.scenProc
{
    public partial class MainWindow : FormMemory, IReceiveProgressMessage, ITransmitEventLogMessage, ITransmitTriggerConfigurationReload
    {
        /// <summary>
        /// Path of the open configuration. It stays null until a file is loaded, and while it is
        /// null SetEnabled keeps Run, Scan, Save, Save as and editing disabled.
        /// </summary>
        private string spcFilename;
        /// <summary>
        /// Copy of the editor text, taken on the UI thread just before a worker starts. GetCommands
        /// reads this copy on the worker thread, never the control.
        /// </summary>
        private string configContent;
        
        /// <summary>
        /// The one processor behind validation, tooltips, completion, attribute scans and runs.
        /// </summary>
        private readonly SceneryProcessor scenProc;

        /// <summary>
        /// Set only by the /log switch. closeTimer writes the event log to saveLogFileName just
        /// before an automatic close.
        /// </summary>
        private readonly bool saveLogAfterFinish;
        private readonly string saveLogFileName;
        
        /// <summary>
        /// Set by /run. Validation then starts the run, the scan timer skips its quick scan, and a
        /// finished run closes the window.
        /// </summary>
        private readonly bool autoRun;

        /// <summary>
        /// Adds "*" to the title, and makes CheckUnsavedChanges ask before another file replaces
        /// the text.
        /// </summary>
        private bool unsavedChanges;
        
        /// <summary>
        /// Number of coming DocumentChanged events to treat as part of loading. LoadConfiguration
        /// sets it to 2, each event lowers it by one, and only events at zero mark the text as
        /// unsaved.
        /// </summary>
        private int documentChangesToIgnore;

        private readonly List<string> batchVariables;

        /// <summary>
        /// Arguments: args[0] is the configuration file, and the rest are /run, /log followed by a
        /// file name, or batch variables. For example, "a.spc /run /log out.txt x y" loads a.spc,
        /// sets autoRun, logs to out.txt and collects x and y as batch variables. Switches are read
        /// only when the file could be opened, so with a missing file /run starts nothing.
        /// </summary>
        public MainWindow(string[] args)
        {
            // Comes first, because everything below uses the controls it creates.
            InitializeComponent();
            // Mono 6.8 lays out a ToolStripTextBox with no width; a minimum width restores the Designer's 200.
            txtFind.Control.MinimumSize = txtReplace.Control.MinimumSize = new Size(200, 0);
            
            // Environment set-up runs before GDAL is initialised and before any processor work.
            DllSearchPath.SetDLLSearchPath();
            TempFolder.EnsureExists();

            // No file is known yet, so the title holds only the version.
            SetTitle();

            Gdal.Initialize();

            batchVariables = new List<string>();

            // Set when a first argument was given but could not be opened. It is reported once the
            // window has registered for events.
            bool failedLoad = false;

            // The file must exist and must not be locked. Any other first argument counts as a
            // failed load.
            if (args.Length > 0 && File.Exists(args[0]) && !FileLocked.IsFileLocked(args[0]))
            {
                spcFilename = args[0];

                // Loaded before the switches are read, so spcFilename is already set when the
                // validation timer later acts on /run.
                LoadConfiguration();

                if (args.Length > 1)
                {
                    // Starts at 1 because args[0] is the file.
                    for (int c = 1; c < args.Length; c++)
                    {
                        if ((args[c] == "/run"))
                        {
                            // Readonly fields can be set here because this is the constructor.
                            autoRun = true;
                        }
                        else if (args[c] == "/log")
                        {
                            // Without a file name after the switch no log is written.
                            saveLogAfterFinish = c + 1 < args.Length;
                            saveLogFileName = saveLogAfterFinish ? args[c + 1] : null;
                            // Skips the file name that follows /log. When /log is the last
                            // argument, c moves past the end and the loop stops.
                            c++;
                        }
                        else
                        {
                            // Any other argument is a batch variable. Its position decides which
                            // placeholder it fills.
                            batchVariables.Add(args[c]);
                        }
                    }
                }
            }
            else if (args.Length > 0)
            {
                failedLoad = true;
            }
            
            // Passed to the processor, which keeps it for its own error reporting.
            ErrorHandler.ErrorHandler errorHandler = new ErrorHandler.ErrorHandler();

            // Before the path check: its dialogs run the validation timer, which uses the processor.
            this.scenProc = new SceneryProcessor(errorHandler);

            // May open the options dialog modally before the window is shown.
            CheckPaths();
            
            // From here on the window takes part in EventDistributor's event and progress traffic,
            // so messages raised below can be delivered.
            EventDistributor.Instance.RegisterComponent(this);

            // Filling the combobox can raise cmbMode_SelectedIndexChanged, which stores the
            // version and triggers a configuration reload.
            SetModeCombobox();
            
            // With no file, only New, Open and Options are enabled and the editor stays read-only.
            // After a load, editing is allowed.
            SetEnabled(false);

            CheckForUpdatedVersion();
            
            // Reported last, after registration, so the error reaches the event log.
            if (failedLoad)
            {
                this.RaiseEventLogMessage($"File not found or no access: {args[0]}", EventLogLevel.Error);
            }
        }
        
        /// <summary>
        /// Runs only when the start-up setting is on. The unstable-channel setting is passed along
        /// to the check.
        /// </summary>
        private void CheckForUpdatedVersion()
        {
            if (scenProcSettings.Default.CheckForUpdateAtStartUp)
            {
                new CheckForUpdate().Perform(scenProcSettings.Default.CheckForUpdateUnstable);
            }
        }

        /// <summary>
        /// Rebuilds the mode list from the per-version AutoComplete settings in a fixed order,
        /// FS2004 first and P3Dv6 last. It selects the preferred version when that is listed, or
        /// the first item otherwise. When no version is enabled the list is empty and nothing is
        /// selected.
        /// </summary>
        private void SetModeCombobox()
        {
            cmbMode.ComboBox.Items.Clear();

            if (scenProcSettings.Default.FS2004_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.FS2004);
            }
            if (scenProcSettings.Default.FSX_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.FSX);
            }
            if (scenProcSettings.Default.P3Dv1_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv1);
            }
            if (scenProcSettings.Default.P3Dv2_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv2);
            }
            if (scenProcSettings.Default.P3Dv3_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv3);
            }
            if (scenProcSettings.Default.P3Dv4_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv4);
            }
            if (scenProcSettings.Default.P3Dv5_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv5);
            }
            if (scenProcSettings.Default.P3Dv6_AutoComplete)
            {
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv6);
            }

            if (cmbMode.ComboBox.Items.Count > 0)
            {
                if (cmbMode.ComboBox.Items.Contains(new FSUtilsSettingsWrapper().PreferredFSVersion))
                {
                    // Changing the selection raises cmbMode_SelectedIndexChanged, which stores the
                    // version in FSUtilsSettingsWrapper, where it is read back here, and triggers a reload.
                    cmbMode.ComboBox.SelectedItem = new FSUtilsSettingsWrapper().PreferredFSVersion;
                }
                else
                {
                    // For example, preferred P3Dv4 with only FSX and P3Dv5 enabled selects FSX,
                    // and the change handler then stores FSX as the preferred version.
                    cmbMode.ComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs only when the start-up check is on. Invalid settings bring up a warning and then
        /// the options dialog. However that dialog closes, start-up continues.
        /// </summary>
        private void CheckPaths()
        {
            if (scenProcSettings.Default.CheckPathAtStartup)
            {
                using (OptionsForm optionsForm = new OptionsForm())
                {
                    if (!optionsForm.AreSettingsValid())
                    {
                        MessageBox.Show("Some options are invalid, please correct them before using scenProc.", "scenProc options", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        optionsForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// An offered save happens before the file dialog, so cancelling the dialog keeps the
        /// current file and any save already made.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            CheckUnsavedChanges();

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Select SPC file";
                openFileDialog.Filter = "scenProc configuration (*.spc)|*.spc|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    spcFilename = openFileDialog.FileName;

                    LoadConfiguration();
                }
            }
        }
        
        /// <summary>
        /// Steps run in order: record the file in the recent list, arm the ignore counter, drop
        /// attribute data from the previous file, set the working folder, load the text, then
        /// refresh the title and the controls. LoadFile can throw for a file that cannot be read,
        /// and txtConfiguration_DragDrop catches that.
        /// </summary>
        private void LoadConfiguration()
        {
            scenProcSettings.Default.RecentFiles = LastOpenedFiles.SetRecentlyUsedFile(spcFilename, scenProcSettings.Default.RecentFiles);

            // Armed before LoadFile, so the change events raised by loading do not mark the new
            // text as unsaved.
            documentChangesToIgnore = 2;

            // Cleared before loading, so attribute data gathered from the previous file is not
            // carried over.
            AttributeSummaryDictionary.Instance.Clear();

            SceneryProcessor.SetWorkingFolder(spcFilename);

            txtConfiguration.LoadFile(spcFilename);

            SetTitle();

            // spcFilename is now set, so this enables editing, Run, Scan, Save and Save as.
            SetEnabled(false);
        }

        /// <summary>
        /// Title format is "scenProc - " followed by the file path, then "*" when there are unsaved
        /// changes, then " - v" and the product version.
        /// </summary>
        private void SetTitle()
        {
            string version = string.Format(@"v{0}", Application.ProductVersion);
            Text = string.Format("scenProc - {0}{2} - {1}", spcFilename, version, unsavedChanges ? "*" : "");
        }

        /// <summary>
        /// The flag is cleared and the title refreshed before writing. The text always goes to the
        /// current spcFilename, so callers set that first.
        /// </summary>
        private void SaveConfiguration()
        {
            unsavedChanges = false;
            SetTitle();

            txtConfiguration.SaveFile(spcFilename);
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveConfiguration();
        }

        /// <summary>
        /// Both timers are stopped so that no validation or quick scan starts while the run is
        /// being set up.
        /// </summary>
        private void cmdRun_Click(object sender, EventArgs e)
        {
            validateTimer.Enabled = false;
            scanAttrTimer.Enabled = false;
            RunConfiguration(true);
        }

        /// <summary>
        /// Shared by the Run button (clearLog true) and automatic runs (false). With false, the
        /// batch-variable messages logged just before the run stay visible.
        /// </summary>
        private void RunConfiguration(bool clearLog)
        {
            if (clearLog)
            {
                eventLog1.ClearEventLog();
            }

            // The status strip is shown only while a worker runs. The completion handlers hide it
            // again.
            statusStrip.Visible = true;

            if (TaskbarManager.IsPlatformSupported)
            {
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal, Handle);
            }

            // Locks the editor and the buttons, so Run cannot start bwRun a second time before it
            // completes.
            SetEnabled(true);

            // The text is copied on the UI thread. bwRun_DoWork only reads this copy.
            configContent = txtConfiguration.Text;
            bwRun.RunWorkerAsync();
        }

        /// <summary>
        /// Does nothing while a scan is busy. A quick scan leaves the controls enabled, so editing
        /// can go on. The quick flag reaches bwScan_DoWork as the worker argument.
        /// </summary>
        private void ScanAttributesConfiguration(bool quick = false)
        {
            if (!bwScan.IsBusy)
            {
                eventLog1.ClearEventLog();

                statusStrip.Visible = true;

                if (TaskbarManager.IsPlatformSupported)
                {
                    TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal, Handle);
                }

                if (!quick)
                {
                    SetEnabled(true);
                }

                configContent = txtConfiguration.Text;
                bwScan.RunWorkerAsync(quick);
            }
        }

        #region Form events

        /// <summary>
        /// Offers a save, leaves EventDistributor, deletes the temp folder and saves each settings
        /// store. The question has no cancel button, so closing always proceeds.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            CheckUnsavedChanges();

            EventDistributor.Instance.UnRegisterComponent(this);

            TempFolder.Remove();

            scenProcSettings.Default.Save();
            scenProcDataModelSettings.Default.Save();
            EvviRex.FSUtils.FSUtilsSettingsWrapper.Save();

            ObjectWriterSettingsWrapper.Save();

            EvviRex.AF2Utils.AF2SettingsWrapper.Save();

            EvviRex.Utils.UtilsSettingsWrapper.Save();
        }

        /// <summary>
        /// Reports handled after the worker has finished are dropped, so they cannot refill a
        /// progress bar that has already been reset.
        /// </summary>
        private void bwRun_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (bwRun.IsBusy)
            {
                txtStatus.Text = (string)e.UserState;
                pgbProgress.Value = e.ProgressPercentage;
                // Mono paints only when the message queue is idle, and the worker's messages keep it busy.
                statusStrip.Update();

                if (TaskbarManager.IsPlatformSupported)
                {
                    // The taskbar shows the same percentage, measured out of 100.
                    TaskbarManager.Instance.SetProgressValue(e.ProgressPercentage, 100, Handle);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. It checks bwScan every 100 ms until that scan ends.
        /// </summary>
        private void bwRun_DoWork(object sender, DoWorkEventArgs e)
        {
            // A quick scan that is still running, such as the one the validation starts, uses the
            // same processor, so the run starts once it has ended.
            while (bwScan.IsBusy)
            {
                System.Threading.Thread.Sleep(100);
            }

            // The processor receives the file path and the command lines taken from the copied
            // text.
            this.scenProc.ProcessConfig(spcFilename, GetCommands());
        }

        /// <summary>
        /// Splits on "\n" and "\r" separately and removes empty entries, so both line-ending styles
        /// and blank lines disappear. For example, "A|1\r\n\r\nB|2" gives ["A|1", "B|2"]. A line
        /// holding only spaces is kept.
        /// </summary>
        private List<string> GetCommands()
        {
            List<string> commands = new List<string>();

            string[] lines = configContent.Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                commands.Add(line);
            }

            return commands;
        }

        /// <summary>
        /// Runs on the UI thread. It hides progress, resets the taskbar and re-enables the
        /// controls. An automatic run then closes the window after the timer delay.
        /// </summary>
        private void bwRun_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            statusStrip.Visible = false;

            if (TaskbarManager.IsPlatformSupported)
            {
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress, Handle);
            }

            SetEnabled(false);

            if (autoRun)
            {
                CloseAutorun();
            }
        }

        /// <summary>
        /// Also called when too few batch variables are given, so the /log file is still written on
        /// that path.
        /// </summary>
        private void CloseAutorun()
        {
            //someone is wrecking the .net appdomain causing random crashes in some cases,
            //execute a delayed close based on a timer, that seems to solve the issue.
            closeTimer.Enabled = true;
        }

        #endregion

        #region Editor events

        /// <summary>
        /// Picks the first non-empty tip from three sources: the argument under the mouse, matched
        /// by its value (split on both '|' and ';'), then by the single word under the mouse, and
        /// finally the command named by the line's first word. An empty string from a source means
        /// it has no tip.
        /// </summary>
        private void txtConfiguration_ToolTipRequest(object sender, ToolTipRequestEventArgs e)
        {
            //calculate code additional texts
            if (!e.InDocument || e.ToolTipShown)
            {
                return;
            }

            TextLocation logicalPosition = e.LogicalPosition;
            IDocument document = this.txtConfiguration.Document;

            // The line under the mouse.
            LineSegment lineSegment = document.GetLineSegment(logicalPosition.Y);

            bool shown = false;
            if (lineSegment != null)
            {
                string lineText = document.GetText(lineSegment);

                // The argument is found by counting '|' only, while its value is also cut at ';'.
                // For example, hovering over b in "Cmd|a;b" gives argument 0 with the value "b".
                StepArgument attribute = this.GetCurrentAttribute(logicalPosition.X, lineText);
                string attributeValue = this.GetCurrentAttributeString(logicalPosition.X, lineText, true);

                if (attribute != null)
                {
                    string complexTip = attribute.GetTooltipText(attributeValue);
                    if (complexTip != string.Empty)
                    {
                        e.ShowToolTip(complexTip);
                        shown = true;
                    }
                    else
                    {
                        // Falls back to the editor's word under the mouse when the value gave no
                        // tip.
                        TextWord word = lineSegment.GetWord(logicalPosition.Column);
                        if (word != null)
                        {
                            complexTip = attribute.GetTooltipText(word.Word);
                            if (complexTip != string.Empty)
                            {
                                e.ShowToolTip(complexTip);
                                shown = true;
                            }
                        }
                    }
                }

                // Falls back to the command's own tip when no argument tip was shown.
                if (!shown)
                {
                    TextWord firstWord = lineSegment.GetWord(0);
                    if (firstWord != null && !string.IsNullOrEmpty(firstWord.Word))
                    {
                        string mainTip = this.scenProc.GetTooltipText(firstWord.Word);

                        if (mainTip != string.Empty)
                        {
                            e.ShowToolTip(mainTip);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The pickers call this without splitting on ';', so they read and replace the whole
        /// argument. Tooltips split on ';' to reach the single value under the mouse.
        /// </summary>
        private string GetCurrentAttributeString(int col, string line, bool splitSemiColon = false)
        {
            string[] attributes;

            if (splitSemiColon)
            {
                attributes = line.Split('|', ';');
            }
            else
            {
                attributes = line.Split('|');
            }

            // Each attribute takes up its length plus one separator, so attributeEnd is the column just
            // past its delimiter. Example: in "Cmd|ab|c" with col 5, attributeEnd becomes 4 and then 7, so
            // "ab" is returned. Returns null when col lies past the last attribute.
            int attributeEnd = 0;
            for (int c = 0; c < attributes.Length; c++)
            {
                attributeEnd += attributes[c].Length + 1;
                if (col < attributeEnd)
                {
                    return attributes[c];
                }
            }

            return null;
        }

        /// <summary>
        /// Counts every '|' before col and subtracts one, giving the zero-based argument index
        /// after the command. For example, "Cmd|ab|c" with col 5 has one '|' before it, so the
        /// index is 0. With col 3 or less the count stays at -1 and null is returned, because the
        /// caret is on the command name. A line without '|' also returns null.
        /// </summary>
        private StepArgument GetCurrentAttribute(int col, string lineText)
        {
            int index = lineText.IndexOf('|');

            if (index == -1)
            {
                return null;
            }

            string command = lineText.Substring(0, index);

            int argumentIndex = -1;
            for (int c = 0; c < col; c++)
            {
                if (lineText[c] == '|')
                {
                    argumentIndex++;
                }
            }

            if (argumentIndex == -1)
            {
                return null;
            }

            return this.scenProc.GetAttribute(command, argumentIndex);
        }
        
        // Code completion
        private ICompletionDataProvider GetCompletionProvider()
        {
            IDocument document = this.txtConfiguration.Document;

            Caret caret = this.txtConfiguration.ActiveTextAreaControl.Caret;
            int line = caret.Line;
            int col = caret.Column;

            LineSegment lineSegment = document.GetLineSegment(line);
            string lineText = document.GetText(lineSegment);

            int index = lineText.IndexOf('|');

            if (!lineText.StartsWith("#"))
            {
                if (index == -1 || index > col)
                {
                    return this.scenProc;
                }
            }

            StepArgument attribute = this.GetCurrentAttribute(col, lineText);
            if (attribute != null)
            {
                return attribute.GetCodeCompletion();
            }

            return null;
        }
        
        /// <summary>
        /// Ignored while a completion window is open. A key of (char)0 opens the window with false
        /// as its last argument and a letter opens it with true. Any other key opens nothing, and
        /// neither does a null provider.
        /// </summary>
        private void txtConfiguration_CompletionRequest(object sender, CompletionEventArgs e)
        {
            if (this.txtConfiguration.CompletionWindowVisible)
            {
                return;
            }

            var completionProvider = GetCompletionProvider();
            if (completionProvider != null)
            {
                if (e.Key == (char) 0)
                {
                    this.txtConfiguration.ShowCompletionWindow(completionProvider, e.Key, false);
                }
                else if (char.IsLetter(e.Key))
                {
                    this.txtConfiguration.ShowCompletionWindow(completionProvider, e.Key, true);
                }
            }
        }

        /// <summary>
        /// Every change, including those from loading, enables both timers: validation ticks after
        /// 500 ms, and the quick scan after 2000 ms.
        /// </summary>
        private void txtConfiguration_DocumentChanged(object sender, DocumentEventArgs e)
        {
            if (this.documentChangesToIgnore > 0)
            {
                this.documentChangesToIgnore--;
            }
            else
            {
                if (!this.unsavedChanges)
                {
                    this.unsavedChanges = true;
                    this.SetTitle();
                }
            }

            validateTimer.Enabled = true;
            scanAttrTimer.Enabled = true;
        }

        /// <summary>
        /// Starts a quick scan if none has run yet. It then clears the event log and every editor
        /// marker, which also removes search highlights. Each non-empty line is validated with its
        /// 1-based line number, a red wavy line goes under each failing line, and checks over the
        /// whole text follow.
        /// </summary>
        private void ValidateDocument()
        {
            if (!this.scenProc.AttributeScanRan)
            {
                this.ScanAttributesConfiguration(true);
            }

            this.eventLog1.ClearEventLog();

            IDocument document = this.txtConfiguration.Document;

            document.MarkerStrategy.Clear();

            List<string> lines = new List<string>();

            // Cleared before validation. In /run mode the validation timer sets the batch
            // variables again only after this method returns.
            this.scenProc.CleanBatchVariables();

            for (int c = 0; c < document.TotalNumberOfLines; c++)
            {
                LineSegment lineSegment = document.LineSegmentCollection[c];

                string lineText = document.GetText(lineSegment);
                lines.Add(lineText);

                if ((lineText.Length > 0) && !this.scenProc.ValidateLine(lineText, c + 1))
                {
                    Marker marker = new Marker(lineSegment.Offset, lineSegment.Length, MarkerType.WaveLine, Color.Red);
                    document.MarkerStrategy.AddMarker(marker);
                }
            }

            // These checks look at the full list of lines, including blank ones, rather than at
            // single lines.
            this.scenProc.ValidateSplitGridPresent(lines);

            this.scenProc.ValidateStepPresence(lines);

            // Refresh so we can see the differences!
            this.txtConfiguration.Refresh();
        }

        private int GetNumberBatchVariables()
        {
            int count = 0;

            bool foundPlaceholder = true;

            IDocument document = this.txtConfiguration.Document;
            while (foundPlaceholder)
            {
                foundPlaceholder = false;

                for (int c = 0; c < document.TotalNumberOfLines; c++)
                {
                    string batchVar = "@" + count.ToString() + "@";
                    LineSegment lineSegment = document.LineSegmentCollection[c];
                    string lineText = document.GetText(lineSegment);
                    if (!lineText.StartsWith("#") && lineText.Contains(batchVar))
                    {
                        count++;
                        foundPlaceholder = true;
                        break;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// While a scan is busy the timer stays enabled, so validation is retried every 500 ms
        /// until the scan ends. Without /run, validation is all this tick does.
        /// </summary>
        private void validateTimer_Tick(object sender, EventArgs e)
        {
            if (!bwScan.IsBusy)
            {
                validateTimer.Enabled = false;

                // We are going to do some rendering, allow the GUI to update
                ValidateDocument();

                if (autoRun)
                {
                    // Lets the markers and log entries from validation be drawn before the run
                    // locks the window.
                    Application.DoEvents();

                    // The log is cleared again, so an automatic run's log begins with the
                    // batch-variable checks.
                    eventLog1.ClearEventLog();

                    int requiredBatchVariables = GetNumberBatchVariables();
                    // For example, a text using @0@ and @1@ with only one variable given fails
                    // here. Three variables given draws the warning below, and all three are still
                    // passed on.
                    if (requiredBatchVariables > batchVariables.Count)
                    {
                        RaiseEventLogMessage("Not enough batch variables provided", EventLogLevel.Error);

                        CloseAutorun();

                        return;
                    }
                    else if (requiredBatchVariables < batchVariables.Count)
                    {
                        RaiseEventLogMessage($"More batch variables provided than expected, only {requiredBatchVariables} will be used", EventLogLevel.Warning);
                    }

                    this.scenProc.SetBatchVariables(batchVariables.ToArray());

                    // false keeps the warning just logged.
                    RunConfiguration(false);
                }
            }
        }
        #endregion

        #region Options handling

        /// <summary>
        /// Acts only on OK. The reload is forced, the mode list is rebuilt because enabled versions
        /// may have changed, and validation is re-armed.
        /// </summary>
        private void cmdOptions_Click(object sender, EventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm())
            {
                optionsForm.ShowDialog();

                if (optionsForm.DialogResult == DialogResult.OK)
                {
                    RaiseTriggerConfigurationReload(ConfigurationChange.ForcedConfigReload);

                    SetModeCombobox();
                    validateTimer.Enabled = true;
                }
            }
        }

        #endregion

        #region Context menu events
        /// <summary>
        /// The argument is looked up at the caret, not at the mouse, while the menu opens at the
        /// mouse. Arguments of other types, and positions that are not on an argument, show no
        /// menu.
        /// </summary>
        private void txtConfiguration_ContextMenuRequest(object sender, MouseEventArgs e)
        {
            IDocument document = this.txtConfiguration.Document;

            Caret caret = this.txtConfiguration.ActiveTextAreaControl.Caret;
            int line = caret.Line;
            int col = caret.Column;

            LineSegment lineSegment = document.GetLineSegment(line);
            string lineText = document.GetText(lineSegment);

            // Check context menu on current attribute
            StepArgument attribute = this.GetCurrentAttribute(col, lineText);
            if (attribute != null)
            {
                switch (attribute.GetContextMenuType())
                {
                    case ContextMenuType.SelectFile:
                        this.mnuSelectFile.Show(this.txtConfiguration, e.Location);
                        break;
                    case ContextMenuType.SelectFolder:
                        this.mnuSelectFolder.Show(this.txtConfiguration, e.Location);
                        break;
                    case ContextMenuType.SelectGUID:
                        this.mnuSelectGUID.Show(this.txtConfiguration, e.Location);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the argument under the caret, splitting on '|' only, and seeds the file dialog
        /// with it. The line is rebuilt as a string and written back with one Document.Replace,
        /// which raises DocumentChanged and so starts validation again.
        /// </summary>
        private void selectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDocument document = this.txtConfiguration.Document;

            Caret caret = this.txtConfiguration.ActiveTextAreaControl.Caret;

            LineSegment lineSegment = document.GetLineSegment(caret.Line);
            string lineText = document.GetText(lineSegment);

            string value = this.GetCurrentAttributeString(caret.Column, lineText);

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.FileName = value;
                openFileDialog.Filter = "Shapefile (*.shp)|*.shp|OpenStreetMap (*.osm)|*.osm|DXF (*.dxf)|*.dxf|KML (*.kml)|*.kml|GML (*.gml)|*.gml|BLN (*.bln)|*.bln|DDS (*.dds)|*.dds|BMP (*.bmp)|*.bmp|Resample INF file (*.inf)|*.inf|GeoTIFF (*.tif)|*.tif|Texture Filter Configuration (*.tf2)|*.tf2|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filepath = openFileDialog.FileName;

                    // An existing value is replaced where it stands, from the '|' before the caret.
                    // For an empty argument the path is inserted at the caret.
                    if (value.Length > 0)
                    {
                        // For example, "Cmd|old.shp|x" with the caret at column 6:
                        // LastIndexOf('|', 5) is 3, so start is 4 and the seven characters of
                        // "old.shp" are swapped for the chosen path.
                        int start = lineText.LastIndexOf('|', caret.Column - 1) + 1;
                        lineText = lineText.Remove(start, value.Length).Insert(start, filepath);
                    }
                    else
                    {
                        lineText = lineText.Insert(caret.Column, filepath);
                    }

                    txtConfiguration.Document.Replace(lineSegment.Offset, lineSegment.Length, lineText);
                }
            }
        }

        /// <summary>
        /// Seeds the folder dialog with the argument under the caret and writes the chosen path
        /// back in its place with one Document.Replace.
        /// </summary>
        private void selectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDocument document = this.txtConfiguration.Document;

            Caret caret = this.txtConfiguration.ActiveTextAreaControl.Caret;

            LineSegment lineSegment = document.GetLineSegment(caret.Line);
            string lineText = document.GetText(lineSegment);

            string value = this.GetCurrentAttributeString(caret.Column, lineText);

            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.SelectedPath = value;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string filepath = folderBrowserDialog.SelectedPath;

                    // The value is replaced where it stands, from the '|' before the caret; an empty
                    // one starts at the caret, so the path is inserted there.
                    int start = lineText.LastIndexOf('|', caret.Column - 1) + 1;
                    lineText = lineText.Remove(start, value.Length).Insert(start, filepath);

                    txtConfiguration.Document.Replace(lineSegment.Offset, lineSegment.Length, lineText);
                }
            }
        }
        #endregion

        #region Compiling

        /// <summary>
        /// true puts the window in the running state: file, run, scan and options commands are
        /// disabled, the editor is read-only, and only Stop stays active. false restores New, Open
        /// and Options, and enables the file-dependent commands and editing only when spcFilename
        /// is set. Undo, redo and find are left as they are.
        /// </summary>
        private void SetEnabled(bool compile)
        {
            if (compile)
            {
                cmdScanAttributes.Enabled = false;
                cmdRun.Enabled = false;
                cmdOpen.Enabled = false;
                cmdSave.Enabled = false;
                cmdSaveAs.Enabled = false;
                cmdOptions.Enabled = false;
                cmdNew.Enabled = false;
                txtConfiguration.Document.ReadOnly = true;
                cmdStop.Enabled = true;
            }
            else
            {
                cmdOptions.Enabled = true;
                cmdOpen.Enabled = true;
                cmdNew.Enabled = true;
                cmdStop.Enabled = false;

                if (spcFilename != null)
                {
                    cmdScanAttributes.Enabled = true;
                    cmdRun.Enabled = true;
                    cmdSave.Enabled = true;
                    cmdSaveAs.Enabled = true;

                    txtConfiguration.Document.ReadOnly = false;
                }
                else
                {
                    cmdScanAttributes.Enabled = false;
                    cmdRun.Enabled = false;
                    cmdSave.Enabled = false;
                    cmdSaveAs.Enabled = false;
                    txtConfiguration.Document.ReadOnly = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the current text to the new path and then loads it, so the recent list, working
        /// folder and title follow the new file.
        /// </summary>
        private void cmdSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "scenProc configuration (*.spc)|*.spc|All files (*.*)|*.*";
                sfd.FilterIndex = 0;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    spcFilename = sfd.FileName;

                    SaveConfiguration();

                    LoadConfiguration();
                }
            }
        }

        /// <summary>
        /// Picks a path, empties the editor, saves the empty file and loads it. Emptying the editor
        /// can mark the text unsaved, and SaveConfiguration clears that flag again.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            CheckUnsavedChanges();

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "scenProc configuration (*.spc)|*.spc|All files (*.*)|*.*";
                sfd.FilterIndex = 0;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    spcFilename = sfd.FileName;

                    txtConfiguration.Document.TextContent = string.Empty;
                    SaveConfiguration();

                    LoadConfiguration();
                }
            }
        }

        /// <summary>
        /// The whole form accepts drops, and only the first dropped file is opened.
        /// </summary>
        private void txtConfiguration_DragDrop(object sender, DragEventArgs e)
        {
            // The editor keeps this file's text until the dropped file has loaded.
            string openFilename = spcFilename;
            try
            {
                Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
                CheckUnsavedChanges();
                spcFilename = files.GetValue(0).ToString();
                    
                LoadConfiguration();
            }
            catch
            {
                // A file that cannot be read leaves the open one as it was, so edits are still
                // saved to it.
                this.RaiseEventLogMessage($"File not found or no access: {spcFilename}", EventLogLevel.Error);
                spcFilename = openFilename;
                // The failed load armed the counter to 2. Without this reset, the user's next two
                // edits would not mark the text as unsaved.
                documentChangesToIgnore = 0;
                if (spcFilename != null)
                {
                    // LoadConfiguration had already moved the working folder to the dropped file,
                    // so it is set back here.
                    SceneryProcessor.SetWorkingFolder(spcFilename);
                }
            }
        }

        /// <summary>
        /// Only file drops show the copy cursor, and other data is refused.
        /// </summary>
        private void txtConfiguration_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The items are FsVersion values. The choice is stored as the preferred version, and
        /// listeners are asked to reload for the new version.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FSUtilsSettingsWrapper config = new FSUtilsSettingsWrapper();

            config.PreferredFSVersion = (FsVersion)this.cmbMode.SelectedItem;

            RaiseTriggerConfigurationReload(ConfigurationChange.FSVersion);
        }

        private void cmdScanAttributes_Click(object sender, EventArgs e)
        {
            ScanAttributesConfiguration();
        }

        /// <summary>
        /// Runs on a worker thread, taking the quick flag from the worker argument. Only full scans
        /// write start and finish messages to the log.
        /// </summary>
        private void bwScan_DoWork(object sender, DoWorkEventArgs e)
        {
            bool quick = (bool)e.Argument;

            if (!quick)
            {
                RaiseEventLogMessage("Starting attribute scan", EventLogLevel.Info);
            }

            this.scenProc.ScanAttributesFile(spcFilename, this.GetCommands(), quick);

            if (!quick)
            {
                RaiseEventLogMessage("Finished attribute scan", EventLogLevel.Info);
            }
        }

        /// <summary>
        /// Same handling as bwRun_ProgressChanged: reports arriving after the scan has finished are
        /// ignored.
        /// </summary>
        private void bwScan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (bwScan.IsBusy)
            {
                txtStatus.Text = (string)e.UserState;
                pgbProgress.Value = e.ProgressPercentage;
                // Mono paints only when the message queue is idle, and the worker's messages keep it busy.
                statusStrip.Update();

                if (TaskbarManager.IsPlatformSupported)
                {
                    TaskbarManager.Instance.SetProgressValue(e.ProgressPercentage, 100, Handle);
                }
            }
        }

        /// <summary>
        /// Except in /run mode, listeners reload with the scanned attributes, so completion and
        /// tooltips can use them.
        /// </summary>
        private void bwScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!autoRun)
            {
                RaiseTriggerConfigurationReload(ConfigurationChange.ScanAttributes);
            }

            // A run that waited for this scan keeps the status strip and the controls until it ends.
            if (bwRun.IsBusy)
            {
                return;
            }

            statusStrip.Visible = false;

            if (TaskbarManager.IsPlatformSupported)
            {
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress, Handle);
            }

            SetEnabled(false);
        }

        /// <summary>
        /// Rebuilt on every opening from the settings, so the list shows the latest order. Each
        /// item's text is a file path.
        /// </summary>
        private void cmdOpen_DropDownOpening(object sender, EventArgs e)
        {
            cmdOpen.DropDownItems.Clear();

            List<string> files = LastOpenedFiles.GetRecentlyUsedFiles(scenProcSettings.Default.RecentFiles);

            foreach (string item in files)
            {
                cmdOpen.DropDownItems.Add(item, null, OpenRecentFile_Click);
            }
        }

        /// <summary>
        /// sender.ToString() gives the menu item's text, which is the file path.
        /// </summary>
        private void OpenRecentFile_Click(object sender, EventArgs e)
        {
            // A file moved or deleted since is not loaded, as at start-up; loading it would throw.
            if (!File.Exists(sender.ToString()))
            {
                this.RaiseEventLogMessage($"File not found or no access: {sender}", EventLogLevel.Error);
                return;
            }

            CheckUnsavedChanges();
            
            spcFilename = sender.ToString();

            LoadConfiguration();
        }

        private void histogramFilterEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TextureFilterEditor().Show();
        }

        /// <summary>
        /// Ticks once in practice, because Close runs FormClosing, which offers a save, removes the
        /// temp folder and saves the settings.
        /// </summary>
        private void closeTimer_Tick(object sender, EventArgs e)
        {
            if (saveLogAfterFinish)
            {
                eventLog1.WriteEventLogToFile(saveLogFileName);
            }

            Close();
        }

        /// <summary>
        /// Looks for scenProc.pdf beside the executable and does nothing when it is missing. On
        /// other platforms the shell opens the file with its associated program.
        /// </summary>
        private void cmdShowManual_Click(object sender, EventArgs e)
        {
            string docfile = Application.StartupPath + @"\scenProc.pdf";
            if (File.Exists(docfile))
            {
                // Mono hands no document to a viewer, so on Linux the desktop's opener (xdg-open) gets it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    System.Diagnostics.Process.Start("xdg-open", "\"" + Path.Combine(Application.StartupPath, "scenProc.pdf") + "\"");
                }
                else
                {
                    System.Diagnostics.Process.Start(docfile);
                }
            }
        }

        /// <summary>
        /// Starts a new instance with the current file as its only argument, quoted and without
        /// /run, then closes this window. The running worker gets no signal and ends together with
        /// this process.
        /// </summary>
        private void cmdStop_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.ExecutablePath, String.Format("\"{0}\"", spcFilename));
            Close();
        }

        /// <summary>
        /// Ticks every 5 s. The label turns red below 100 MB, orange below 250 MB, and is plain
        /// otherwise. For example, 180 MB shows orange.
        /// </summary>
        private void checkMemTimer_Tick(object sender, EventArgs e)
        {
            // Get available memory
            long availableMem = PerformanceInfo.GetPhysicalAvailableMemoryInMiB();
            this.lblAvailableMemory.Text = "Available memory: " + availableMem.ToString() + " MB";

            if (availableMem < 100)
            {
                this.lblAvailableMemory.BackColor = Color.Red;
            }
            else if (availableMem < 250)
            {
                this.lblAvailableMemory.BackColor = Color.Orange;
            }
            else
            {
                this.lblAvailableMemory.BackColor = Color.Transparent;
            }
        }

        private void autogenMergeToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AutogenMergeToolForm().Show();
        }

        private void CmdRedoClick(object sender, EventArgs e)
        {
            this.txtConfiguration.Redo();
        }

        private void CmdUndoClick(object sender, EventArgs e)
        {
            this.txtConfiguration.Undo();
        }

        /// <summary>
        /// Asks only when there are unsaved changes. Yes saves to the current file and No carries
        /// on without saving. There is no cancel, so the caller always continues.
        /// </summary>
        private void CheckUnsavedChanges()
        {
            if (this.unsavedChanges && MessageBox.Show("There are unsaved changes in your scenProc configuration file. Do you want to save these before continueing?", "Unsaved changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.SaveConfiguration();
            }
        }

        /// <summary>
        /// Fires once per enabling. In /run mode it does nothing, because ValidateDocument starts a
        /// quick scan itself when none has run. Re-enabling validation afterwards makes the markers
        /// reflect the scan.
        /// </summary>
        private void ScanAttrTimerTick(object sender, EventArgs e)
        {
            this.scanAttrTimer.Enabled = false;
            if (!this.autoRun)
            {
                this.ScanAttributesConfiguration(true);
                this.validateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// The form has KeyPreview on, so these keys are seen before the editor. Each command
        /// shortcut checks its button's Enabled state, so the shortcuts do nothing during a run,
        /// while Ctrl+F and Ctrl+H still move focus. F3 finds the next match and Shift+F3 the
        /// previous one; Ctrl+F3 does nothing.
        /// </summary>
        private void MainWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S && cmdSave.Enabled)
                {
                    cmdSave_Click(this, null);
                }
                else if (e.KeyCode == Keys.O && cmdOpen.Enabled)
                {
                    cmdOpen_Click(this, null);
                }
                else if (e.KeyCode == Keys.N && cmdNew.Enabled)
                {
                    cmdNew_Click(this, null);
                }
                else if (e.KeyCode == Keys.F)
                {
                    txtFind.Focus();
                }
                else if (e.KeyCode == Keys.H)
                {
                    txtReplace.Focus();
                }
                else if (e.KeyCode == Keys.R && cmdRun.Enabled)
                {
                    cmdRun_Click(this, null);
                }
                else if (e.KeyCode == Keys.T && cmdScanAttributes.Enabled)
                {
                    cmdScanAttributes_Click(this, null);
                }
            }
            else if (e.Shift)
            {
                if (e.KeyCode == Keys.F3)
                {
                    CmdFindPreviousClick(this, null);
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                CmdFindNextClick(this, null);
            }
        }

        /// <summary>
        /// Find all instances of the currently entered search string, and show a marker for every one.
        /// </summary>
        /// <returns></returns>
        private List<int> FindAndShowSearchMatches()
        {
            // Starting each search one past the last match lets matches overlap. For example, "aa"
            // in "aaa" is found at 0 and 1. The loop ends when IndexOf returns -1.
            List<int> matches = new List<int>();

            // Clearing removes every marker, including the red validation lines, until the next
            // validation redraws them.
            this.txtConfiguration.Document.MarkerStrategy.Clear();

            if (this.txtFind.Text.Length > 0)
            {
                int searchOffset = 0;

                while (searchOffset >= 0)
                {
                    int foundIndex = this.txtConfiguration.Document.TextContent.IndexOf(this.txtFind.Text, searchOffset);
                    if (foundIndex != -1)
                    {
                        Marker marker = new Marker(foundIndex, this.txtFind.Text.Length, MarkerType.SolidBlock, Color.Yellow);
                        this.txtConfiguration.Document.MarkerStrategy.AddMarker(marker);

                        matches.Add(foundIndex);

                        searchOffset = foundIndex + 1;
                    }
                    else
                    {
                        searchOffset = foundIndex;
                    }
                }
            }

            this.txtConfiguration.Refresh();

            return matches;
        }

        /// <summary>
        /// Moves to the match's line at column 0 and updates the caret so that Caret.Offset is the
        /// line start, then sets the column relative to it. For example, a line starting at offset
        /// 40 with a match at 47 gives column 7.
        /// </summary>
        private void SetCaretAtSearchIndex(int index)
        {
            this.txtConfiguration.ActiveTextAreaControl.Caret.Line = this.txtConfiguration.Document.GetLineNumberForOffset(index);
            this.txtConfiguration.ActiveTextAreaControl.Caret.Column = 0;
            this.txtConfiguration.ActiveTextAreaControl.Caret.UpdateCaretPosition();
            this.txtConfiguration.ActiveTextAreaControl.Caret.Column = index - this.txtConfiguration.ActiveTextAreaControl.Caret.Offset;
        }

        /// <summary>
        /// Jumps to the first match strictly after the caret, or wraps to the first match. For
        /// example, with matches at 10 and 30, a caret at 10 goes to 30 and a caret at 35 goes to
        /// 10.
        /// </summary>
        private void CmdFindNextClick(object sender, EventArgs e)
        {
            List<int> matches = this.FindAndShowSearchMatches();

            if (matches.Count > 0)
            {
                foreach (int index in matches)
                {
                    if (index > this.txtConfiguration.ActiveTextAreaControl.Caret.Offset)
                    {
                        this.SetCaretAtSearchIndex(index);

                        return;
                    }
                }

                this.SetCaretAtSearchIndex(matches[0]);
            }
        }

        /// <summary>
        /// After the reversal, the first match strictly before the caret wins. When none is before
        /// it, matches[0] is the last match in the text, so the search wraps to the end.
        /// </summary>
        private void CmdFindPreviousClick(object sender, EventArgs e)
        {
            List<int> matches = this.FindAndShowSearchMatches();

            matches.Reverse();

            if (matches.Count > 0)
            {
                foreach (int index in matches)
                {
                    if (index < this.txtConfiguration.ActiveTextAreaControl.Caret.Offset)
                    {
                        this.SetCaretAtSearchIndex(index);

                        return;
                    }
                }

                this.SetCaretAtSearchIndex(matches[0]);
            }
        }

        /// <summary>
        /// Highlights are redrawn on every keystroke, and an empty search text just clears them.
        /// </summary>
        private void TxtFindTextChanged(object sender, EventArgs e)
        {
            FindAndShowSearchMatches();
        }

        /// <summary>
        /// Nothing happens for an empty search text. After confirmation the whole text is swapped
        /// in one assignment using string.Replace, which matches case and characters exactly and
        /// raises DocumentChanged.
        /// </summary>
        private void CmdReplaceClick(object sender, EventArgs e)
        {
            if (this.txtFind.Text.Length > 0 && MessageBox.Show($"Are you sure you want to replace all occurances of \"{this.txtFind.Text}\" with \"{this.txtReplace.Text}\"?", "Replace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.txtConfiguration.Document.TextContent = this.txtConfiguration.Document.TextContent.Replace(this.txtFind.Text, this.txtReplace.Text);
            }
        }

        /// <summary>
        /// The dialog is filled from the GUID dictionary of the argument under the caret and
        /// preselects the current value. The chosen GUID replaces that value where it stands, or is
        /// inserted at the caret when the value is empty, as in selectFileToolStripMenuItem_Click.
        /// </summary>
        private void SelectGUIDToolStripMenuItemClick(object sender, EventArgs e)
        {
            IDocument document = this.txtConfiguration.Document;

            Caret caret = this.txtConfiguration.ActiveTextAreaControl.Caret;

            LineSegment lineSegment = document.GetLineSegment(caret.Line);
            string lineText = document.GetText(lineSegment);

            string value = this.GetCurrentAttributeString(caret.Column, lineText);

            SelectGUIDForm selectGUIDForm = new SelectGUIDForm(this.GetCurrentAttribute(caret.Column, lineText).GetGUIDDictionary());
            selectGUIDForm.GUID = value;

            if (selectGUIDForm.ShowDialog() == DialogResult.OK)
            {
                string guid = selectGUIDForm.GUID;

                if (value.Length > 0)
                {
                    int start = lineText.LastIndexOf('|', caret.Column - 1) + 1;
                    lineText = lineText.Remove(start, value.Length).Insert(start, guid);
                }
                else
                {
                    lineText = lineText.Insert(caret.Column, guid);
                }

                txtConfiguration.Document.Replace(lineSegment.Offset, lineSegment.Length, lineText);
            }
        }

        private void LODQMIDCalculatoToolStripMenuItemClick(object sender, EventArgs e)
        {
            new LodQmidCalculatorForm().Show();
        }

        private void BuildingTextureConfigurationEditorToolStripMenuItemClick(object sender, EventArgs e)
        {
            new BuildingTextureConfigEditor().Show();
        }

        #region Custom events

        public event EventLogMessage EventLogMessage;
        
        public event TriggerConfigurationReload TriggerConfigurationReload;

        /// <summary>
        /// Messages carry "scenProcGUI" as their source and the current local time. Nothing is sent
        /// while no handler is attached.
        /// </summary>
        private void RaiseEventLogMessage(string message, EventLogLevel level)
        {
            if (EventLogMessage != null)
            {
                EventLogMessage(message, "scenProcGUI", DateTime.Now, level, string.Empty);
            }
        }
        
        /// <summary>
        /// Listeners receive the reason for the reload: forced, version change or new scan results.
        /// </summary>
        private void RaiseTriggerConfigurationReload(ConfigurationChange change)
        {
            if (TriggerConfigurationReload != null)
            {
                TriggerConfigurationReload(change);
            }
        }
        
        #endregion

        #region IReceiveProgressMessage Members

        /// <summary>
        /// progress is a fraction scaled to a percentage. Convert.ToInt32 rounds half to even, so
        /// 0.425 becomes 42. Each worker is checked on its own, so while a run waits for a scan,
        /// only the busy scan reports. ReportProgress raises ProgressChanged on the UI thread.
        /// </summary>
        public void OnProgressMessage(double progress, string activity)
        {
            if (bwRun.IsBusy)
            {
                bwRun.ReportProgress(Convert.ToInt32(progress * 100), activity);
            }
            if (bwScan.IsBusy)
            {
                bwScan.ReportProgress(Convert.ToInt32(progress * 100), activity);
            }
        }

        #endregion
    }
}
