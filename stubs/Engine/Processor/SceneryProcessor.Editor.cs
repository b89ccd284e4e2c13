// Stand-in for the engine's editor side: line validation against the step table, tooltips, argument lookup,
// completion of step names and the attribute scan of the imported vector files (OpenStreetMap XML tags).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DigitalRune.Windows.TextEditor.Completion;
using EvviRex.Interfaces;
using EvviRex.scenProc.DataModel;
using EvviRex.scenProc.Steps;

namespace EvviRex.scenProc.Processor
{
    public partial class SceneryProcessor : ICompletionDataProvider
    {
        public bool AttributeScanRan { get; private set; }

        /// <summary>
        /// Makes the configuration's folder the current one, so its relative paths are found.
        /// </summary>
        public static void SetWorkingFolder(string spcFile)
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Path.GetFullPath(spcFile)));
        }

        /// <summary>
        /// False, with the reason logged, for an unknown step or a wrong number of arguments. Batch variables are
        /// not checked here: they are set only when the configuration runs.
        /// </summary>
        public bool ValidateLine(string line, int lineNumber)
        {
            string[] parts = ParseLine(line);
            string error = parts == null ? null : FindLineError(string.Empty, parts);
            if (error != null)
            {
                Log(EventLogLevel.Error, $"Line {lineNumber}: {error}");
            }
            return error == null;
        }

        public void ValidateSplitGridPresent(List<string> lines)
        {
            List<string> steps = StepNames(lines);
            if (steps.Count > 0 && !steps.Contains("SplitGrid"))
            {
                Log(EventLogLevel.Warning, "No SplitGrid step: the features are not split over the tiles of a grid");
            }
        }

        public void ValidateStepPresence(List<string> lines)
        {
            List<string> steps = StepNames(lines);
            if (!steps.Any(s => s.StartsWith("Import")))
            {
                Log(EventLogLevel.Warning, "No import step: there is no data to process");
            }
            if (!steps.Any(s => s.StartsWith("Export")))
            {
                Log(EventLogLevel.Warning, "No export step: nothing will be written");
            }
        }

        private static List<string> StepNames(List<string> lines)
        {
            return lines.Select(ParseLine).Where(p => p != null).Select(p => p[0]).ToList();
        }

        /// <summary>
        /// The step's form and what it does; empty for an unknown step.
        /// </summary>
        public string GetTooltipText(string stepName)
        {
            if (!StepTable.TryGetValue(stepName, out StepDefinition step))
            {
                return string.Empty;
            }
            return $"{step.Name}|{string.Join("|", step.Arguments.Select(a => a.Name))}\n{step.Tooltip}";
        }

        /// <summary>
        /// The argument argIndex (0 for the first after the step name) of a step; null when there is none.
        /// </summary>
        public StepArgument GetAttribute(string command, int argIndex)
        {
            if (!StepTable.TryGetValue(command.Trim(), out StepDefinition step) || argIndex >= step.Arguments.Length)
            {
                return null;
            }
            return new StepArgument(step.Arguments[argIndex]);
        }

        public ICompletionData[] GenerateCompletionData()
        {
            return StepTable.Values.Select(s => (ICompletionData)new DefaultCompletionData(s.Name, s.Tooltip)).ToArray();
        }

        /// <summary>
        /// Records in AttributeSummaryDictionary the attributes of the features the ImportOGR steps read: the tag
        /// keys of OpenStreetMap files, with their values unless the scan is quick.
        /// </summary>
        public void ScanAttributesFile(string spcFile, List<string> commands, bool quick)
        {
            AttributeSummaryDictionary.Instance.Clear();
            string folder = Path.GetDirectoryName(Path.GetFullPath(spcFile));
            for (int i = 0; i < commands.Count; i++)
            {
                string[] parts = ParseLine(SubstituteBatchVariables(commands[i]));
                if (parts == null || parts[0] != "ImportOGR" || parts.Length < 2)
                {
                    continue;
                }
                string file = Path.Combine(folder, parts[1]);
                EventDistributor.Instance.DistributeProgressMessage((double)i / commands.Count, "Scanning " + parts[1]);
                if (!File.Exists(file) || !file.EndsWith(".osm", StringComparison.OrdinalIgnoreCase))
                {
                    if (!quick)
                    {
                        Log(EventLogLevel.Warning, $"Line {i + 1}: no attributes read from {parts[1]}");
                    }
                    continue;
                }
                using (XmlReader reader = XmlReader.Create(file))
                {
                    while (reader.ReadToFollowing("tag"))
                    {
                        AttributeSummaryDictionary.Instance.Add(reader.GetAttribute("k"), quick ? null : reader.GetAttribute("v"));
                    }
                }
            }
            if (!quick)
            {
                Log(EventLogLevel.Info, $"Attributes found: {string.Join(", ", AttributeSummaryDictionary.Instance.GetAttributeNames())}");
            }
            AttributeScanRan = true;
        }
    }
}
