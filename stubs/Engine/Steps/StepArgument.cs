// Stand-in for the engine's step arguments as the editor sees them: tooltip, completion values, context-menu
// picker and GUID library of one argument of the stand-in's step table.
using System.Collections.Generic;
using System.Linq;
using DigitalRune.Windows.TextEditor.Completion;
using EvviRex.scenProc.DataModel;
using EvviRex.scenProc.Processor;

namespace EvviRex.scenProc.Steps
{
    public enum ContextMenuType
    {
        None,
        SelectFile,
        SelectFolder,
        SelectGUID
    }

    public class StepArgument
    {
        /// <summary>
        /// The library objects a GUID argument may name, by name; the stand-in's own small library.
        /// </summary>
        private static readonly Dictionary<string, string> LibraryObjects = new Dictionary<string, string>
        {
            { "Windsock", "{30015fb7-c3e4-4140-8cca-4fa3797b4046}" },
            { "Light pole", "{0054a8e5-0d34-436c-b7c4-efe94943a4a2}" },
            { "Fuel tank", "{f426d20d-8877-4e6a-b251-fc13e18496b0}" },
            { "Radio mast", "{7d014043-e17a-41d7-8263-39d06ddc81fc}" },
        };

        private readonly ArgumentDefinition definition;

        public StepArgument(ArgumentDefinition definition)
        {
            this.definition = definition;
        }

        /// <summary>
        /// What a value means where the argument knows it (a library object's name, the values scanned for a filter's attribute),
        /// else what the argument is for.
        /// </summary>
        public string GetTooltipText(string value)
        {
            string name = LibraryObjects.FirstOrDefault(o => o.Value == value?.Trim()).Key;
            if (definition.Kind == ArgumentKind.Guid && name != null)
            {
                return $"{definition.Name}: {name}";
            }
            string attribute = value?.Split('=')[0].Trim() ?? string.Empty;
            List<string> values = AttributeSummaryDictionary.Instance.GetValues(attribute);
            if (values.Count > 0)
            {
                return $"Attribute {attribute}: {string.Join(", ", values.Take(20))}";
            }
            return $"{definition.Name}: {definition.Tooltip}";
        }

        /// <summary>
        /// The values the argument offers: its allowed values, the library's GUIDs, or for a filter the scanned
        /// attribute names; null when it has none.
        /// </summary>
        public ICompletionDataProvider GetCodeCompletion()
        {
            IEnumerable<ICompletionData> data = null;
            if (definition.AllowedValues != null)
            {
                data = definition.AllowedValues.Select(v => new DefaultCompletionData(v, definition.Tooltip));
            }
            else if (definition.Kind == ArgumentKind.Guid)
            {
                data = LibraryObjects.Select(o => new DefaultCompletionData(o.Value, o.Key));
            }
            else if (definition.Name == "Filter")
            {
                data = AttributeSummaryDictionary.Instance.GetAttributeNames().Select(a => new DefaultCompletionData(a, "Attribute found by the attribute scan"));
            }
            return data == null ? null : new CompletionDataProvider(data.ToArray());
        }

        public ContextMenuType GetContextMenuType()
        {
            switch (definition.Kind)
            {
                case ArgumentKind.File:
                    return ContextMenuType.SelectFile;
                case ArgumentKind.Folder:
                    return ContextMenuType.SelectFolder;
                case ArgumentKind.Guid:
                    return ContextMenuType.SelectGUID;
                default:
                    return ContextMenuType.None;
            }
        }

        public Dictionary<string, string> GetGUIDDictionary()
        {
            return LibraryObjects;
        }

        private class CompletionDataProvider : ICompletionDataProvider
        {
            private readonly ICompletionData[] data;

            public CompletionDataProvider(ICompletionData[] data)
            {
                this.data = data;
            }

            public ICompletionData[] GenerateCompletionData()
            {
                return data;
            }
        }
    }
}
