using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms {
    /// <summary>
    /// Defines an editor format for the VSWebAtomsString type that has a red foreground
    /// and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsString")]
    [Name("VSWebAtomsString")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsStringFormat : ClassificationFormatDefinition {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsString" classification type
        /// </summary>
        public VSWebAtomsStringFormat() {
            // This style applies to single-quoted text matched by the classifier. Double-quoted
            // attribute values are handled by the one-way and one-time patterns instead.
            this.DisplayName = "Web Atoms String"; //human readable version of the name
            this.IsBold = true;
            // The red foreground is combined with the bold weight set above.
            this.ForegroundColor = Colors.Red;
        }
    }
}
