// Stand-in for the scenery-processing engine: it reads a configuration (Step|arg|arg lines, # comments),
// fills in the batch variables @0@, @1@, ..., checks each step against the step table and logs it as it
// runs it. It writes no scenery.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EvviRex.Interfaces;

namespace EvviRex.scenProc.Processor
{
    public partial class SceneryProcessor : ISceneryProcessor, ITransmitEventLogMessage
    {
        private static readonly Regex BatchVariable = new Regex(@"@(\d+)@");

        private string[] batchVariables = new string[0];

        public event EventLogMessage EventLogMessage;

        // errorHandler is the engine's error reporter; this stand-in logs its errors instead.
        public SceneryProcessor(ErrorHandler.ErrorHandler errorHandler)
        {
            EventDistributor.Instance.RegisterComponent(this);
        }

        public void CleanBatchVariables()
        {
            batchVariables = new string[0];
        }

        public void SetBatchVariables(string[] variables)
        {
            batchVariables = variables ?? new string[0];
        }

        public void ProcessConfig(string filename)
        {
            ProcessConfig(filename, File.ReadAllLines(filename).ToList());
        }

        /// <summary>
        /// Runs the lines in order and stops at the first line in error.
        /// </summary>
        public void ProcessConfig(string filename, List<string> lines)
        {
            Log(EventLogLevel.Info, "Processing " + filename);
            for (var i = 0; i < lines.Count; i++)
            {
                var line = SubstituteBatchVariables(lines[i]);
                var parts = ParseLine(line);
                if (parts == null)
                    continue;
                var error = FindLineError(line, parts);
                if (error != null)
                {
                    Log(EventLogLevel.Error, $"Line {i + 1}: {error}");
                    return;
                }
                EventDistributor.Instance.DistributeProgressMessage((double)i / lines.Count, parts[0]);
                Log(EventLogLevel.Info, $"Running step {parts[0]} ({string.Join(", ", parts.Skip(1))})");
            }
            EventDistributor.Instance.DistributeProgressMessage(1.0, "Done");
            Log(EventLogLevel.Info, "Processing done");
        }

        public string SubstituteBatchVariables(string line)
        {
            return BatchVariable.Replace(line, m =>
            {
                var index = int.Parse(m.Groups[1].Value);
                return index < batchVariables.Length && batchVariables[index] != null ? batchVariables[index] : m.Value;
            });
        }

        /// <summary>
        /// The step name followed by its arguments, or null for a blank or comment line.
        /// </summary>
        public static string[] ParseLine(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                return null;
            return line.Split('|').Select(p => p.Trim()).ToArray();
        }

        /// <summary>
        /// What is wrong with a parsed line: a batch variable left unset, an unknown step or a wrong
        /// number of arguments; null when nothing is.
        /// </summary>
        public static string FindLineError(string line, string[] parts)
        {
            var unset = BatchVariable.Match(line);
            if (unset.Success)
                return $"Batch variable {unset.Value} is not set";
            if (!StepTable.TryGetValue(parts[0], out var step))
                return $"Unknown step {parts[0]}";
            if (parts.Length - 1 != step.Arguments.Length)
                return $"Step {step.Name} takes {step.Arguments.Length} arguments, not {parts.Length - 1}";
            return null;
        }

        private void Log(EventLogLevel level, string message)
        {
            EventLogMessage?.Invoke(message, "scenProc", DateTime.Now, level, string.Empty);
        }
    }
}
