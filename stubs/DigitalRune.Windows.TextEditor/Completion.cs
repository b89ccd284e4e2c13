// Stand-in for DigitalRune.Windows.TextEditor: a small working replacement of the editor control, on a Windows Forms text box, with only the members the configuration editor calls.
using System;

namespace DigitalRune.Windows.TextEditor.Completion
{
    public class CompletionEventArgs : EventArgs
    {
        public CompletionEventArgs(char key)
        {
            Key = key;
        }

        // The typed character, or (char)0 when completion was asked for with Ctrl+Space.
        public char Key { get; }
    }

    public interface ICompletionData
    {
        string Text { get; }
        string Description { get; }
    }

    public class DefaultCompletionData : ICompletionData
    {
        public DefaultCompletionData(string text, string description)
        {
            Text = text;
            Description = description;
        }

        public string Text { get; }
        public string Description { get; }
    }

    // Gives the entries the completion window lists; the window keeps those starting with the word at the caret.
    public interface ICompletionDataProvider
    {
        ICompletionData[] GenerateCompletionData();
    }
}
