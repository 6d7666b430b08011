// Stand-in for the Visual Studio editor host: a text buffer over a string, with its
// snapshot and lines. Members that nothing here calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Utilities;

namespace EditorStubs
{
    /// <summary>
    /// A text buffer holding one snapshot of the given text.
    /// </summary>
    public class TextBuffer : ITextBuffer
    {
        public TextBuffer(string text)
        {
            CurrentSnapshot = new TextSnapshot(text);
        }

        public PropertyCollection Properties { get; } = new PropertyCollection();

        public ITextSnapshot CurrentSnapshot { get; }

        public event EventHandler<TextContentChangedEventArgs> Changed { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<TextContentChangedEventArgs> ChangedHighPriority { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<TextContentChangedEventArgs> ChangedLowPriority { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<TextContentChangingEventArgs> Changing { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<ContentTypeChangedEventArgs> ContentTypeChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler PostChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<SnapshotSpanEventArgs> ReadOnlyRegionsChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public IContentType ContentType => throw new NotSupportedException();
        public bool EditInProgress => throw new NotSupportedException();
        public void ChangeContentType(IContentType newContentType, object editTag) => throw new NotSupportedException();
        public bool CheckEditAccess() => throw new NotSupportedException();
        public ITextEdit CreateEdit() => throw new NotSupportedException();
        public ITextEdit CreateEdit(EditOptions options, int? reiteratedVersionNumber, object editTag) => throw new NotSupportedException();
        public IReadOnlyRegionEdit CreateReadOnlyRegionEdit() => throw new NotSupportedException();
        public ITextSnapshot Delete(Span deleteSpan) => throw new NotSupportedException();
        public NormalizedSpanCollection GetReadOnlyExtents(Span span) => throw new NotSupportedException();
        public ITextSnapshot Insert(int position, string text) => throw new NotSupportedException();
        public bool IsReadOnly(Span span) => throw new NotSupportedException();
        public bool IsReadOnly(Span span, bool isEdit) => throw new NotSupportedException();
        public bool IsReadOnly(int position) => throw new NotSupportedException();
        public bool IsReadOnly(int position, bool isEdit) => throw new NotSupportedException();
        public ITextSnapshot Replace(Span replaceSpan, string replaceWith) => throw new NotSupportedException();
        public void TakeThreadOwnership() => throw new NotSupportedException();
    }

    /// <summary>
    /// A snapshot of a string, split into lines at \r\n, \n and \r; a line break belongs to the line before it.
    /// </summary>
    public class TextSnapshot : ITextSnapshot
    {
        private readonly string text;
        private readonly List<TextSnapshotLine> lines = new List<TextSnapshotLine>();

        public TextSnapshot(string text)
        {
            this.text = text;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\r' && text[i] != '\n') continue;
                lines.Add(new TextSnapshotLine(this, start, i - start));
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                start = i + 1;
            }
            lines.Add(new TextSnapshotLine(this, start, text.Length - start));
        }

        public int Length => text.Length;

        public string GetText(Span span) => text.Substring(span.Start, span.Length);

        /// <summary>
        /// In this stub a negative position matches no line, so Last throws
        /// InvalidOperationException, and a position past Length gives the last line; the Visual
        /// Studio snapshot throws ArgumentOutOfRangeException in both cases.
        /// </summary>
        public ITextSnapshotLine GetLineFromPosition(int position) => lines.Last(line => line.StartPosition <= position);

        public ITextBuffer TextBuffer => throw new NotSupportedException();
        public IContentType ContentType => throw new NotSupportedException();
        public ITextVersion Version => throw new NotSupportedException();
        public int LineCount => throw new NotSupportedException();
        public IEnumerable<ITextSnapshotLine> Lines => throw new NotSupportedException();
        public char this[int position] => throw new NotSupportedException();
        public void CopyTo(int sourceIndex, char[] destination, int destinationIndex, int count) => throw new NotSupportedException();
        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingPoint CreateTrackingPoint(int position, PointTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(Span span, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode) => throw new NotSupportedException();
        public ITrackingSpan CreateTrackingSpan(int start, int length, SpanTrackingMode trackingMode, TrackingFidelityMode trackingFidelity) => throw new NotSupportedException();
        public ITextSnapshotLine GetLineFromLineNumber(int lineNumber) => throw new NotSupportedException();
        public int GetLineNumberFromPosition(int position) => throw new NotSupportedException();
        public string GetText() => throw new NotSupportedException();
        public string GetText(int startIndex, int length) => throw new NotSupportedException();
        public char[] ToCharArray(int startIndex, int length) => throw new NotSupportedException();
        public void Write(TextWriter writer) => throw new NotSupportedException();
        public void Write(TextWriter writer, Span span) => throw new NotSupportedException();
    }

    /// <summary>
    /// One line of a <see cref="TextSnapshot"/>, from its start to its line break.
    /// </summary>
    public class TextSnapshotLine : ITextSnapshotLine
    {
        private readonly ITextSnapshot snapshot;
        private readonly int length;

        public TextSnapshotLine(ITextSnapshot snapshot, int start, int length)
        {
            this.snapshot = snapshot;
            StartPosition = start;
            this.length = length;
        }

        internal int StartPosition { get; }

        public SnapshotPoint Start => new SnapshotPoint(snapshot, StartPosition);

        public SnapshotPoint End => new SnapshotPoint(snapshot, StartPosition + length);

        public ITextSnapshot Snapshot => throw new NotSupportedException();
        public SnapshotSpan Extent => throw new NotSupportedException();
        public SnapshotSpan ExtentIncludingLineBreak => throw new NotSupportedException();
        public SnapshotPoint EndIncludingLineBreak => throw new NotSupportedException();
        public int LineNumber => throw new NotSupportedException();
        public int Length => throw new NotSupportedException();
        public int LengthIncludingLineBreak => throw new NotSupportedException();
        public int LineBreakLength => throw new NotSupportedException();
        public string GetText() => throw new NotSupportedException();
        public string GetTextIncludingLineBreak() => throw new NotSupportedException();
        public string GetLineBreakText() => throw new NotSupportedException();
    }
}
