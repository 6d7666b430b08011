using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms.Formats {
    /// <summary>
    /// Defines an editor format for the VSWebAtomsBindingTwoWay type that has a dark blue foreground
    /// on a bisque background and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsBindingTwoWay")]
    [Name("VSWebAtomsBindingTwoWay")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsBindingTwoWayFormat : ClassificationFormatDefinition {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsBindingTwoWay" classification type
        /// </summary>
        public VSWebAtomsBindingTwoWayFormat() {
            // This format lives in the VSWebAtoms.Formats namespace, unlike its siblings. MEF
            // finds it by its export attributes, not by its namespace.
            this.DisplayName = "Web Atoms Two Way Binding"; //human readable version of the name
            this.IsBold = true;
            this.ForegroundColor = Colors.DarkBlue;
            // No BackgroundOpacity is set for the bisque background, so the editor default applies.
            this.BackgroundColor = Colors.Bisque;
        }
    }
}
