// Stand-in for DigitalRune.Windows.TextEditor: a small working replacement of the editor control, on a Windows Forms text box, with only the members the configuration editor calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DigitalRune.Windows.TextEditor.Highlighting;
using DigitalRune.Windows.TextEditor.Markers;

namespace DigitalRune.Windows.TextEditor.Document
{
    public class DocumentEventArgs : EventArgs
    {
    }

    public interface ISegment
    {
        int Offset { get; }
        int Length { get; }
    }

    public struct TextLocation
    {
        public TextLocation(int column, int line)
        {
            X = column;
            Y = line;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public int Column => X;
        public int Line => Y;
    }

    public sealed class LineSegment : ISegment
    {
        private readonly string text;

        internal LineSegment(int offset, string text)
        {
            Offset = offset;
            this.text = text;
        }

        public int Offset { get; }
        public int Length => text.Length;

        // A word is a run of letters, digits and '_'; any other character is a word of its own.
        public TextWord GetWord(int column)
        {
            if (column < 0 || column >= text.Length)
            {
                return null;
            }

            int start = column, end = column + 1;
            if (IsWordChar(text[column]))
            {
                while (start > 0 && IsWordChar(text[start - 1])) start--;
                while (end < text.Length && IsWordChar(text[end])) end++;
            }

            return new TextWord(text.Substring(start, end - start));
        }

        internal static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';
    }

    public interface IDocument
    {
        string TextContent { get; set; }
        bool ReadOnly { get; set; }
        MarkerStrategy MarkerStrategy { get; }
        int TotalNumberOfLines { get; }
        IList<LineSegment> LineSegmentCollection { get; }
        LineSegment GetLineSegment(int line);
        string GetText(ISegment segment);
        int GetLineNumberForOffset(int offset);
        void Replace(int offset, int length, string text);
    }

    // The document is the text box's text; its lines are cut afresh after each change.
    internal sealed class TextDocument : IDocument
    {
        private readonly TextBox box;
        private string text;
        private List<LineSegment> lines;

        internal TextDocument(TextBox box)
        {
            this.box = box;
            box.TextChanged += (sender, e) => lines = null;
        }

        public MarkerStrategy MarkerStrategy { get; } = new MarkerStrategy();

        public string TextContent
        {
            get => box.Text;
            set => box.Text = value;
        }

        public bool ReadOnly
        {
            get => box.ReadOnly;
            set => box.ReadOnly = value;
        }

        public IList<LineSegment> LineSegmentCollection
        {
            get
            {
                SplitLines();
                return lines;
            }
        }

        private void SplitLines()
        {
            if (lines != null)
            {
                return;
            }

            text = box.Text;
            lines = new List<LineSegment>();
            for (int i = 0, start = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    int end = i > start && text[i - 1] == '\r' ? i - 1 : i;
                    lines.Add(new LineSegment(start, text.Substring(start, end - start)));
                    start = i + 1;
                }
            }
        }

        public int TotalNumberOfLines => LineSegmentCollection.Count;

        public LineSegment GetLineSegment(int line) => LineSegmentCollection[line];

        public string GetText(ISegment segment)
        {
            SplitLines();
            return text.Substring(segment.Offset, segment.Length);
        }

        public int GetLineNumberForOffset(int offset)
        {
            IList<LineSegment> all = LineSegmentCollection;
            int line = 0;
            while (line + 1 < all.Count && all[line + 1].Offset <= offset)
            {
                line++;
            }

            return line;
        }

        public void Replace(int offset, int length, string text)
        {
            box.Select(offset, length);
            box.SelectedText = text;
        }
    }
}
