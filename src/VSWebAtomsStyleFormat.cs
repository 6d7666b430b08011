using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    /// <summary>
    /// Defines an editor format for the VSWebAtomsStyle type that has a gray foreground
    /// and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsStyle")]
    [Name("VSWebAtomsStyle")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsStyleFormat : ClassificationFormatDefinition
    {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsStyle" classification type
        /// </summary>
        public VSWebAtomsStyleFormat()
        {
            // This label covers attribute names that start with style-. Users can change the
            // default gray bold style in the options.
            this.DisplayName = "Web Atoms Style Attribute"; //human readable version of the name
            this.IsBold = true;
            // Gray is the only colour set, with no background.
            this.ForegroundColor = Colors.Gray;
        }
    }
}
