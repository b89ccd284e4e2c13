// Stand-in for the engine's step descriptions: the name, tooltip and arguments of each step the stand-in knows.
namespace EvviRex.scenProc.Processor
{
    public enum ArgumentKind
    {
        File,
        Folder,
        Guid,
        Value
    }

    public class ArgumentDefinition
    {
        public string Name { get; }
        public string Tooltip { get; }
        public ArgumentKind Kind { get; }

        /// <summary>
        /// The values a Value argument may take; null when any value goes.
        /// </summary>
        public string[] AllowedValues { get; }

        public ArgumentDefinition(string name, string tooltip, ArgumentKind kind, params string[] allowedValues)
        {
            Name = name;
            Tooltip = tooltip;
            Kind = kind;
            AllowedValues = allowedValues.Length > 0 ? allowedValues : null;
        }
    }

    public class StepDefinition
    {
        public string Name { get; }
        public string Tooltip { get; }
        public ArgumentDefinition[] Arguments { get; }

        public StepDefinition(string name, string tooltip, params ArgumentDefinition[] arguments)
        {
            Name = name;
            Tooltip = tooltip;
            Arguments = arguments;
        }
    }
}
