using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    /// <summary>
    /// Defines an editor format for the VSWebAtomsBindingOneTime type that has a light gray background.
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsBindingOneTime")]
    [Name("VSWebAtomsBindingOneTime")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsBindingOneTimeFormat : ClassificationFormatDefinition
    {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsBindingOneTime" classification type
        /// </summary>
        public VSWebAtomsBindingOneTimeFormat()
        {
            // One-time bindings use a background only, like one-way bindings, so the expressions
            // inside keep their own foreground styles.
            this.DisplayName = "Web Atoms One Time Binding"; //human readable version of the name
            this.BackgroundColor = Colors.LightGray;
            // This is slightly more transparent than the one-way tint (0.7 against 0.8).
            this.BackgroundOpacity = 0.7;
        }
    }
}
