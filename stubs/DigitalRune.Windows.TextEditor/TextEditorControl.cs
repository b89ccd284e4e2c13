// Stand-in for DigitalRune.Windows.TextEditor: a small working replacement of the editor control, on a Windows Forms text box, with only the members the configuration editor calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DigitalRune.Windows.TextEditor.Completion;
using DigitalRune.Windows.TextEditor.Document;
using DigitalRune.Windows.TextEditor.Markers;

namespace DigitalRune.Windows.TextEditor
{
    public class ToolTipRequestEventArgs : EventArgs
    {
        internal string ToolTipText;

        internal ToolTipRequestEventArgs(TextLocation logicalPosition, bool inDocument)
        {
            LogicalPosition = logicalPosition;
            InDocument = inDocument;
        }

        public TextLocation LogicalPosition { get; }
        public bool InDocument { get; }
        public bool ToolTipShown => ToolTipText != null;

        public void ShowToolTip(string text) => ToolTipText = text;
    }

    public class Caret
    {
        private readonly TextBox box;
        private readonly IDocument document;

        internal Caret(TextBox box, IDocument document)
        {
            this.box = box;
            this.document = document;
        }

        public int Offset => box.SelectionStart;

        public int Line
        {
            get => document.GetLineNumberForOffset(Offset);
            set => MoveTo(value, Column);
        }

        public int Column
        {
            get => Offset - document.GetLineSegment(Line).Offset;
            set => MoveTo(Line, value);
        }

        public void UpdateCaretPosition() => box.ScrollToCaret();

        private void MoveTo(int line, int column)
        {
            LineSegment segment = document.GetLineSegment(Math.Min(line, document.TotalNumberOfLines - 1));
            box.Select(segment.Offset + Math.Max(0, Math.Min(column, segment.Length)), 0);
        }
    }

    public class TextAreaControl
    {
        internal TextAreaControl(Caret caret)
        {
            Caret = caret;
        }

        public Caret Caret { get; }
    }

    public class TextEditorControl : UserControl
    {
        private readonly MarkedTextBox box = new MarkedTextBox();
        private readonly TextDocument document;
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer hoverTimer = new Timer { Interval = 500 };
        private readonly ListBox completionList = new ListBox { Visible = false, Width = 260, Height = 120 };
        private readonly List<ICompletionData> completionShown = new List<ICompletionData>();
        private readonly Stack<string> undo = new Stack<string>(), redo = new Stack<string>();
        private ICompletionData[] completionData;
        private bool completionCloseAutomatically;
        private int completionStart;
        private string lastText = string.Empty;
        private bool loading, undoing, toolTipVisible;
        private Point hoverPoint;

        public TextEditorControl()
        {
            document = new TextDocument(box);
            box.Markers = document.MarkerStrategy;
            ActiveTextAreaControl = new TextAreaControl(new Caret(box, document));
            // Files dropped here reach the form's handlers, as the inner box takes no drops.
            box.AllowDrop = false;
            Controls.Add(completionList);
            Controls.Add(box);
            box.TextChanged += Box_TextChanged;
            box.KeyDown += Box_KeyDown;
            box.KeyPress += Box_KeyPress;
            box.MouseMove += Box_MouseMove;
            box.MouseDown += Box_MouseDown;
            box.MouseUp += Box_MouseUp;
            box.MouseLeave += (sender, e) =>
            {
                hoverTimer.Stop();
                toolTip.Hide(box);
                toolTipVisible = false;
            };
            hoverTimer.Tick += HoverTimer_Tick;
            completionList.DoubleClick += (sender, e) => InsertCompletion();
            completionList.SelectedIndexChanged += CompletionList_SelectedIndexChanged;
            Leave += (sender, e) => CloseCompletion();
        }

        public event EventHandler<CompletionEventArgs> CompletionRequest;
        public event EventHandler<ToolTipRequestEventArgs> ToolTipRequest;
        public event MouseEventHandler ContextMenuRequest;
        public event EventHandler<DocumentEventArgs> DocumentChanged;

        // The stand-in has no icon bar or ruler; the settings are kept only.
        public bool IsIconBarVisible { get; set; }
        public bool ShowVRuler { get; set; }

        public IDocument Document => document;
        public TextAreaControl ActiveTextAreaControl { get; }
        public bool CompletionWindowVisible => completionList.Visible;

        public override string Text
        {
            get => box.Text;
            set => box.Text = value;
        }

        public void LoadFile(string fileName)
        {
            loading = true;
            box.Text = File.ReadAllText(fileName).Replace("\r\n", "\n").Replace("\n", "\r\n");
            box.Select(0, 0);
            loading = false;
            undo.Clear();
            redo.Clear();

            // A load removes the old text and inserts the new one: two changes of the document.
            DocumentChanged?.Invoke(this, new DocumentEventArgs());
            DocumentChanged?.Invoke(this, new DocumentEventArgs());
        }

        public void SaveFile(string fileName) => File.WriteAllText(fileName, box.Text);

        public void Undo() => Restore(undo, redo);

        public void Redo() => Restore(redo, undo);

        private void Restore(Stack<string> from, Stack<string> to)
        {
            if (from.Count == 0 || box.ReadOnly)
            {
                return;
            }

            string text = from.Pop();
            to.Push(box.Text);

            // The caret goes to the first character that differs.
            int caret = 0;
            while (caret < text.Length && caret < lastText.Length && text[caret] == lastText[caret])
            {
                caret++;
            }

            undoing = true;
            box.Text = text;
            undoing = false;
            box.Select(caret, 0);
            box.ScrollToCaret();
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                if (!undoing)
                {
                    undo.Push(lastText);
                    redo.Clear();
                }

                DocumentChanged?.Invoke(this, new DocumentEventArgs());
            }

            lastText = box.Text;

            if (completionList.Visible)
            {
                FillCompletion();
            }
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (completionList.Visible)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                        int index = completionList.SelectedIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                        completionList.SelectedIndex = Math.Max(0, Math.Min(index, completionList.Items.Count - 1));
                        e.SuppressKeyPress = true;
                        return;
                    case Keys.Enter:
                    case Keys.Tab:
                        InsertCompletion();
                        e.SuppressKeyPress = true;
                        return;
                    case Keys.Escape:
                        CloseCompletion();
                        e.SuppressKeyPress = true;
                        return;
                }
            }

            if (e.Control && e.KeyCode == Keys.Space)
            {
                e.SuppressKeyPress = true;
                CompletionRequest?.Invoke(this, new CompletionEventArgs((char)0));
            }
            else if (e.Control && (e.KeyCode == Keys.Z || e.KeyCode == Keys.Y))
            {
                e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Z) Undo(); else Redo();
            }
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Raised once the typed character is in the text, so the caret stands after it.
            char key = e.KeyChar;
            if (!char.IsControl(key) && !box.ReadOnly)
            {
                BeginInvoke((Action)(() => CompletionRequest?.Invoke(this, new CompletionEventArgs(key))));
            }
        }

        public void ShowCompletionWindow(ICompletionDataProvider completionDataProvider, char firstChar, bool closeAutomatically)
        {
            completionData = completionDataProvider.GenerateCompletionData();
            completionCloseAutomatically = closeAutomatically;
            string text = box.Text;
            completionStart = box.SelectionStart;
            while (completionStart > 0 && LineSegment.IsWordChar(text[completionStart - 1]))
            {
                completionStart--;
            }

            Point at = box.GetPositionFromCharIndex(completionStart);
            completionList.Location = new Point(
                Math.Max(0, Math.Min(box.Left + at.X, ClientSize.Width - completionList.Width)),
                Math.Max(0, Math.Min(box.Top + at.Y + box.Font.Height + 2, ClientSize.Height - completionList.Height)));
            completionList.Visible = true;
            completionList.BringToFront();
            FillCompletion();
        }

        // Lists the entries that start with the word typed so far; the list closes when the caret leaves the word.
        private void FillCompletion()
        {
            int caret = box.SelectionStart;
            string text = box.Text;
            string word = caret >= completionStart && caret <= text.Length ? text.Substring(completionStart, caret - completionStart) : null;
            if (word == null || word.IndexOf('\n') >= 0 || (word.Length > 0 && !LineSegment.IsWordChar(word[word.Length - 1])))
            {
                CloseCompletion();
                return;
            }

            completionShown.Clear();
            completionShown.AddRange(Array.FindAll(completionData, d => d.Text.StartsWith(word, StringComparison.OrdinalIgnoreCase)));
            if (completionShown.Count == 0 && completionCloseAutomatically)
            {
                CloseCompletion();
                return;
            }

            completionList.BeginUpdate();
            completionList.Items.Clear();
            completionShown.ForEach(d => completionList.Items.Add(d.Text));
            completionList.EndUpdate();
            if (completionShown.Count > 0)
            {
                completionList.SelectedIndex = 0;
            }
        }

        private void CompletionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = completionList.SelectedIndex;
            if (index >= 0 && !string.IsNullOrEmpty(completionShown[index].Description))
            {
                toolTip.Show(completionShown[index].Description, this, completionList.Right + 2, completionList.Top, 5000);
            }
        }

        private void InsertCompletion()
        {
            int index = completionList.SelectedIndex;
            CloseCompletion();
            if (index >= 0)
            {
                box.Select(completionStart, Math.Max(0, box.SelectionStart - completionStart));
                box.SelectedText = completionShown[index].Text;
            }

            box.Focus();
        }

        private void CloseCompletion()
        {
            if (completionList.Visible)
            {
                completionList.Visible = false;
                toolTip.Hide(this);
            }
        }

        private void Box_MouseMove(object sender, MouseEventArgs e)
        {
            if (Math.Abs(e.X - hoverPoint.X) + Math.Abs(e.Y - hoverPoint.Y) > 3)
            {
                if (toolTipVisible)
                {
                    toolTip.Hide(box);
                    toolTipVisible = false;
                }

                hoverPoint = e.Location;
                hoverTimer.Stop();
                hoverTimer.Start();
            }
        }

        // After the mouse rests on the text, asks for a tip for the character under it.
        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            hoverTimer.Stop();
            int offset = box.GetCharIndexFromPosition(hoverPoint);
            // Mono gives the nearest place between characters, so the character under the mouse may be the one before.
            if (offset > 0 && box.GetPositionFromCharIndex(offset).X > hoverPoint.X)
            {
                offset--;
            }
            int line = document.GetLineNumberForOffset(offset);
            int column = offset - document.GetLineSegment(line).Offset;
            Point at = box.GetPositionFromCharIndex(offset);
            bool inDocument = box.TextLength > 0 && column < document.GetLineSegment(line).Length
                && hoverPoint.Y >= at.Y && hoverPoint.Y < at.Y + box.Font.Height
                && hoverPoint.X >= at.X && hoverPoint.X < box.EndOf(offset + 1).X;

            ToolTipRequestEventArgs args = new ToolTipRequestEventArgs(new TextLocation(column, line), inDocument);
            ToolTipRequest?.Invoke(this, args);
            if (args.ToolTipShown)
            {
                toolTip.Show(args.ToolTipText, box, hoverPoint.X, hoverPoint.Y + box.Font.Height + 4);
                toolTipVisible = true;
            }
        }

        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            CloseCompletion();
            if (e.Button == MouseButtons.Right)
            {
                box.Focus();
                box.Select(box.GetCharIndexFromPosition(e.Location), 0);
            }
        }

        private void Box_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuRequest?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, box.Left + e.X, box.Top + e.Y, e.Delta));
            }
        }

        // The text box, with the markers painted over it after it has painted itself.
        private sealed class MarkedTextBox : TextBox
        {
            internal MarkerStrategy Markers;

            internal MarkedTextBox()
            {
                Multiline = true;
                AcceptsTab = true;
                WordWrap = false;
                HideSelection = false;
                ScrollBars = ScrollBars.Both;
                BorderStyle = BorderStyle.None;
                Dock = DockStyle.Fill;
                Font = new Font(FontFamily.GenericMonospace, 10f);
                // An empty menu keeps the box's own edit menu away; the editor raises ContextMenuRequest instead.
                ContextMenu = new ContextMenu();
            }

            // Mono's box gives -1 when it has no text; the start of the text is meant.
            public override int GetCharIndexFromPosition(Point pt) => Math.Max(0, base.GetCharIndexFromPosition(pt));

            // The top left of the place just after the character before offset.
            internal Point EndOf(int offset)
            {
                if (offset < TextLength)
                {
                    return GetPositionFromCharIndex(offset);
                }

                Point at = GetPositionFromCharIndex(offset - 1);
                at.X += TextRenderer.MeasureText(Text.Substring(offset - 1, 1), Font, Size.Empty, TextFormatFlags.NoPadding).Width;
                return at;
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                const int WM_PAINT = 0x000F;
                if (m.Msg != WM_PAINT || Markers == null || Markers.Markers.Count == 0 || TextLength == 0)
                {
                    return;
                }

                string text = Text;
                using (Graphics g = CreateGraphics())
                {
                    foreach (Marker marker in Markers.Markers)
                    {
                        if (marker.Offset >= text.Length)
                        {
                            continue;
                        }

                        int start = marker.Offset;
                        int end = Math.Min(marker.Offset + marker.Length, text.Length);
                        int lineEnd = text.IndexOfAny(new[] { '\r', '\n' }, start);
                        if (lineEnd >= 0 && lineEnd < end)
                        {
                            end = lineEnd;
                        }

                        Point from = GetPositionFromCharIndex(start);
                        Point to = EndOf(end);
                        if (to.X <= from.X + 2)
                        {
                            continue;
                        }

                        if (marker.MarkerType == MarkerType.SolidBlock)
                        {
                            // Painted with its text again on the block, so repeated paints give the same picture.
                            using (Brush block = new SolidBrush(marker.Color), letters = new SolidBrush(ForeColor))
                            {
                                g.FillRectangle(block, from.X, from.Y, to.X - from.X, Font.Height);
                                g.DrawString(text.Substring(start, end - start), Font, letters, from, StringFormat.GenericTypographic);
                            }
                        }
                        else
                        {
                            List<Point> wave = new List<Point>();
                            int y = from.Y + Font.Height - 3;
                            for (int x = from.X, up = 0; x <= to.X; x += 2, up ^= 1)
                            {
                                wave.Add(new Point(x, y + up * 2));
                            }

                            using (Pen pen = new Pen(marker.Color))
                            {
                                g.DrawLines(pen, wave.ToArray());
                            }
                        }
                    }
                }
            }
        }
    }
}
