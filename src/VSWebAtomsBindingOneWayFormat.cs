using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms {
    /// <summary>
    /// Defines an editor format for the VSWebAtomsBindingOneWay type that has a light green background.
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsBindingOneWay")]
    [Name("VSWebAtomsBindingOneWay")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsBindingOneWayFormat : ClassificationFormatDefinition {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsBindingOneWay" classification type
        /// </summary>
        public VSWebAtomsBindingOneWayFormat() {
            // One-way bindings get a background tint only. This lets the foreground colours from
            // Binding, String and Keyword show on top of it.
            this.DisplayName = "Web Atoms One Way Binding"; //human readable version of the name
            // This is a light yellow-green. It is given as RGB (236, 246, 206) because no named
            // WPF colour matches it.
            this.BackgroundColor = Color.FromRgb(236, 246, 206);
            // At 0.8 opacity, some of the editor background blends through the tint.
            this.BackgroundOpacity = 0.8;
        }
    }
}
