using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    #region Provider definition

    /// <summary>
    /// This class causes a classifier to be added to the set of classifiers. Since 
    /// the content type is set to "html", this classifier applies to HTML files
    /// </summary>
    [Export(typeof(IClassifierProvider))]
    [ContentType("html")]
    internal class VSWebAtomsProvider : IClassifierProvider
    {
#pragma warning disable 649

        /// <summary>
        /// Classification type.
        /// </summary>
        [Import]
        internal IClassificationTypeRegistryService ClassificationRegistry = null; // Set via MEF

#pragma warning restore 649

        /// <summary>
        /// Gets a classifier for the given text buffer.
        /// </summary>
        /// <param name="buffer">The <see cref="ITextBuffer"/> to classify.</param>
        /// <returns>A classifier for the text buffer, or null if the provider cannot do so in its current state.</returns>
        public IClassifier GetClassifier(ITextBuffer buffer)
        {

            // Each text buffer keeps one classifier, stored in its property bag, so repeated
            // requests reuse the same compiled regular expressions.
            return buffer.Properties.GetOrCreateSingletonProperty<VSWebAtomsClassifier>(
                () => {
                    return new VSWebAtomsClassifier(ClassificationRegistry);
                });
        }
    }

    #endregion //provider def

    #region Classifier

    /// <summary>
    /// Classifier that marks bindings, strings, keywords and attributes of Web Atoms markup
    /// with the matching "VSWebAtoms" classification types.
    /// </summary>
    internal class VSWebAtomsClassifier : IClassifier {


        /// <summary>
        /// Classification type.
        /// </summary>
        private IClassificationType _classificationType;

        private Regex JSExpression;
        private Regex OneWayBinding;

        internal VSWebAtomsClassifier(IClassificationTypeRegistryService registry) {
            this.registry = registry;
            _classificationType = registry.GetClassificationType("VSWebAtoms");
            // Double-quoted values wrapped in [ ] become one-way bindings and those wrapped in { }
            // become one-time bindings. Each alternative gets a named group, so a match reveals
            // which kind it was.
            OneWayBinding =
                new Regex(
                    Build("BindingOneWay", "\\\"\\[(.*?)\\]\\\"")+"|"+
                    Build("BindingOneTime", "\\\"\\{(.*?)\\}\\\""),
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // In an alternation, the first alternative that matches at a position wins. So $[name]
            // is taken as a two-way binding before the Binding pattern can claim its leading $.
            // Changing this order changes which style a span gets.
            JSExpression =
                new Regex(
                    Build("BindingTwoWay", @"\$\[[\$\.a-zA-Z0-9_]+\]")+"|"+
                    Build("Binding", @"(\$)(window|appScope|scope|data|owner|url|curl|surl|get|post|ajax|localScope)(\.[a-zA-Z_][a-zA-Z_0-9]*)*")+"|"+
                    Build("String", @"\'[^\']*\'")+"|"+
                    Build("Keyword", @"null|undefined")+"|"+
                    Build("AtomPrefix",@"atom-[a-zA-Z0-9\-]+")+"|"+
                    Build("Style",@"style-[a-zA-Z0-9\-]+"),
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        /// <summary>
        /// Wraps a pattern in a named group. For example, Build("String", "x") returns
        /// "(?&lt;String&gt;(x))", and the group name later selects the classification type.
        /// </summary>
        private string Build(string name, string r) {
            return string.Format("(?<{0}>({1}))", name, r);
        }
        /// <summary>
        /// An event that occurs when the classification of a span of text has changed.
        /// </summary>
        /// <remarks>
        /// This event gets raised if a non-text change would affect the classification in some way,
        /// for example typing /* would cause the classification to change in C# without directly
        /// affecting the span.
        /// </remarks>
        public event EventHandler<ClassificationChangedEventArgs> ClassificationChanged;

        /// <summary>
        /// Gets all the <see cref="ClassificationSpan"/> objects that intersect with the given range of text.
        /// </summary>
        /// <remarks>
        /// This method widens the given SnapshotSpan to whole lines, scans it for bindings,
        /// strings, keywords and attributes and returns each match as a new ClassificationSpan.
        /// </remarks>
        /// <param name="span">The span currently being classified</param>
        /// <returns>A list of ClassificationSpans that represent spans identified to be of this classification</returns>
        IList<ClassificationSpan> IClassifier.GetClassificationSpans(SnapshotSpan span) {
            // The span is widened to whole lines so that a construct cut by the requested span's
            // edges is still matched in full.
            var start = span.Start.GetContainingLine();
            // End is exclusive, so the last character in the span is at End - 1; an empty span has
            // none and stays on its own line.
            var end = (span.IsEmpty ? span.End : span.End - 1).GetContainingLine();
            span = new SnapshotSpan(start.Start, end.End);

            var content = span.Snapshot.GetText(span);
            var list = new List<ClassificationSpan>();
            // Only one alternative succeeds per match, so just one of these two calls adds a span
            // and the other returns early.
            foreach (var match in OneWayBinding.Matches(content).OfType<Match>()) {
                AddSpan("BindingOneWay", list, span, match);
                AddSpan("BindingOneTime", list, span, match);
            }

            // These two scans are independent, so an expression inside a one-way or one-time
            // binding gets a second, overlapping span with its own style.
            foreach (var match in JSExpression.Matches(content).OfType<Match>()) {
                AddSpan("Binding",list, span, match);
                AddSpan("BindingTwoWay",list, span, match);
                AddSpan("String", list, span, match);
                AddSpan("Keyword", list, span, match);
                AddSpan("AtomPrefix", list, span, match);
                AddSpan("Style", list, span, match);
            }

            return list;
        }

        private void AddSpan(string p, List<ClassificationSpan> list, SnapshotSpan span, Match match) {
            var m = match.Groups[p];
            if (!m.Success) return;
            // Match indexes count from the start of the widened text, so the span's start position
            // is added to map them back onto the snapshot.
            var ss = new SnapshotSpan(span.Snapshot, span.Start.Position + m.Index, m.Length);
            // The full type name is the prefix plus the group name, for example
            // "VSWebAtomsString".
            var cs = new ClassificationSpan(ss, registry.GetClassificationType("VSWebAtoms"+p));
            list.Add(cs);
        }

        private IClassificationTypeRegistryService registry;
    }
    #endregion //Classifier
}
