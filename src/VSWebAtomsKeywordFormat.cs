using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms {
    /// <summary>
    /// Defines an editor format for the VSWebAtomsKeyword type that has a dark blue foreground
    /// and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsKeyword")]
    [Name("VSWebAtomsKeyword")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsKeywordFormat : ClassificationFormatDefinition {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsKeyword" classification type
        /// </summary>
        public VSWebAtomsKeywordFormat() {
            // The label says JavaScript keyword, but the classifier gives this style only to
            // matches of null or undefined.
            this.DisplayName = "Web Atoms JavaScript Keyword"; //human readable version of the name
            this.IsBold = true;
            // This uses the same dark blue as two-way bindings, without a background.
            this.ForegroundColor = Colors.DarkBlue;
        }
    }
}
