using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    /// <summary>
    /// Defines an editor format for the VSWebAtomsBinding type that has a dark green foreground
    /// and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsBinding")]
    [Name("VSWebAtomsBinding")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(After = Priority.High)]
    internal sealed class VSWebAtomsBindingFormat : ClassificationFormatDefinition
    {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsBinding" classification type
        /// </summary>
        public VSWebAtomsBindingFormat()
        {
            // This is the label for $-prefixed scope expressions. Unlike the other Web Atoms
            // formats, this one is ordered After Priority.High, so it sits on the other side of
            // that priority from its siblings.
            this.DisplayName = "Web Atoms Binding"; //human readable version of the name
            this.IsBold = true;
            // Only a foreground colour is set, so the one-way or one-time background still shows
            // through when a binding lies inside one.
            this.ForegroundColor = Colors.DarkGreen;
        }
    }
}
