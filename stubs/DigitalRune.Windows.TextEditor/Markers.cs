// Stand-in for DigitalRune.Windows.TextEditor: a small working replacement of the editor control, on a Windows Forms text box, with only the members the configuration editor calls.
using System.Collections.Generic;
using System.Drawing;

namespace DigitalRune.Windows.TextEditor.Markers
{
    public enum MarkerType
    {
        WaveLine,
        SolidBlock
    }

    public class Marker
    {
        public Marker(int offset, int length, MarkerType markerType, Color color)
        {
            Offset = offset;
            Length = length;
            MarkerType = markerType;
            Color = color;
        }

        public int Offset { get; }
        public int Length { get; }
        public MarkerType MarkerType { get; }
        public Color Color { get; }
    }

    // Holds the markers; the editor paints them over its text box on each repaint.
    public sealed class MarkerStrategy
    {
        internal readonly List<Marker> Markers = new List<Marker>();

        public void Clear() => Markers.Clear();

        public void AddMarker(Marker marker) => Markers.Add(marker);
    }
}
