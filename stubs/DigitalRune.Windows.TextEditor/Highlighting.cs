// Stand-in for DigitalRune.Windows.TextEditor: a small working replacement of the editor control, on a Windows Forms text box, with only the members the configuration editor calls.
namespace DigitalRune.Windows.TextEditor.Highlighting
{
    public class TextWord
    {
        internal TextWord(string word)
        {
            Word = word;
        }

        public string Word { get; }
    }
}
