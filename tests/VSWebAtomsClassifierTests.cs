/*
 * Composes the host once per test instance, builds a new buffer for each input, and classifies a
 * requested span. Each test compares the resulting spans, written as classification name and text,
 * to an expected list in order.
 */
using System.Collections.Generic;
using System.Linq;
using EditorStubs;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Classifies text through the provider that the composed host exports for "html".
    /// </summary>
    public class VSWebAtomsClassifierTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test composes its own host and
        /// provider.
        /// </summary>
        private readonly IClassifierProvider provider = new EditorHost().GetClassifierProvider("html");

        /// <summary>
        /// SnapshotSpan throws if start and length fall outside the text.
        /// </summary>
        private IList<ClassificationSpan> Classify(string text, int start, int length)
        {
            var buffer = new TextBuffer(text);
            return provider.GetClassifier(buffer).GetClassificationSpans(new SnapshotSpan(buffer.CurrentSnapshot, start, length));
        }

        /// <summary>
        /// The output keeps the classifier's order, so the assertions check order as well as
        /// content.
        /// </summary>
        private static string[] Describe(IEnumerable<ClassificationSpan> spans)
        {
            return spans.Select(span => span.ClassificationType.Classification + " " + span.Span.GetText()).ToArray();
        }

        [Fact]
        public void EachConstructGetsItsType()
        {
            // Here the quoted one-way and one-time values come ahead of the per-attribute spans.
            // The quoted spans keep their quotes and brackets, while the inner binding span drops
            // them, as in "$scope.a.b".
            var text = "<input atom-x=\"$[name]\" atom-y=\"[$scope.a.b]\" atom-z=\"{'text'}\" style-y=\"null\">";
            Assert.Equal(new[] {
                "VSWebAtomsBindingOneWay \"[$scope.a.b]\"",
                "VSWebAtomsBindingOneTime \"{'text'}\"",
                "VSWebAtomsAtomPrefix atom-x",
                "VSWebAtomsBindingTwoWay $[name]",
                "VSWebAtomsAtomPrefix atom-y",
                "VSWebAtomsBinding $scope.a.b",
                "VSWebAtomsAtomPrefix atom-z",
                "VSWebAtomsString 'text'",
                "VSWebAtomsStyle style-y",
                "VSWebAtomsKeyword null",
            }, Describe(Classify(text, 0, text.Length)));
            // Attributes without the atom- prefix still give quoted binding spans, in text order.
            text = "<p x=\"[a]\" y=\"{b}\" z=\"{c}\" w=\"[d]\">";
            Assert.Equal(new[] {
                "VSWebAtomsBindingOneWay \"[a]\"",
                "VSWebAtomsBindingOneTime \"{b}\"",
                "VSWebAtomsBindingOneTime \"{c}\"",
                "VSWebAtomsBindingOneWay \"[d]\"",
            }, Describe(Classify(text, 0, text.Length)));
        }

        [Fact]
        public void SpanIsWidenedToItsWholeLineAndMappedOntoTheSnapshot()
        {
            // The three-character request sits on the second line, after the \r\n. The spans cover
            // that whole line but nothing from the first line or from the line after the lone \r.
            var text = "<p atom-a=\"null\">\r\n<b atom-b=\"[$data.y]\">\r</b atom-c>\n";
            var spans = Classify(text, text.IndexOf("$data"), 3);
            Assert.Equal(new[] {
                "VSWebAtomsBindingOneWay \"[$data.y]\"",
                "VSWebAtomsAtomPrefix atom-b",
                "VSWebAtomsBinding $data.y",
            }, Describe(spans));
            // Positions count from the start of the whole text: the first line is 17 characters
            // plus a two-character break, so $data is at 19 + 12 = 31.
            Assert.Equal(text.IndexOf("$data"), spans[2].Span.Start.Position);
            // A zero-length request still yields the spans of the line that holds it.
            Assert.Equal(new[] { "VSWebAtomsKeyword null" }, Describe(Classify("null", 0, 0)));
        }

        [Fact]
        public void EachBufferKeepsOneClassifier()
        {
            var buffer = new TextBuffer("<p></p>");
            // The same buffer gets the same classifier back, while a new buffer with equal text
            // gets another.
            Assert.Same(provider.GetClassifier(buffer), provider.GetClassifier(buffer));
            Assert.NotSame(provider.GetClassifier(buffer), provider.GetClassifier(new TextBuffer("<p></p>")));
        }

        [Fact]
        public void PlainTextAndUnterminatedValuesGiveNoBinding()
        {
            // The value 27 is the whole text, and no span results for an ordinary attribute or for
            // plain text.
            Assert.Empty(Classify("<p class=\"a\">plain text</p>", 0, 27));
            // The value 16 is the whole text, and the prefix test also rules out the one-way,
            // one-time and two-way types.
            Assert.DoesNotContain(Describe(Classify("<p atom-x=\"[abc>", 0, 16)), span => span.StartsWith("VSWebAtomsBinding"));
        }
    }
}
