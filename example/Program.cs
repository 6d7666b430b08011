using System;
using System.IO;
using EditorStubs;
using Microsoft.VisualStudio.Text;

namespace Example
{
    /// <summary>
    /// Plays the host: classifies the HTML file named on the command line and prints one line per span.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var provider = new EditorHost().GetClassifierProvider("html");
            var buffer = new TextBuffer(File.ReadAllText(args[0]));
            var snapshot = buffer.CurrentSnapshot;
            var classifier = provider.GetClassifier(buffer);
            foreach (var span in classifier.GetClassificationSpans(new SnapshotSpan(snapshot, 0, snapshot.Length)))
            {
                Console.WriteLine("{0} {1}-{2} {3}", span.ClassificationType.Classification,
                    span.Span.Start.Position, span.Span.End.Position, span.Span.GetText());
            }
        }
    }
}
