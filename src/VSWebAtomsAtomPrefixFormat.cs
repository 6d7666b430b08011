using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    /// <summary>
    /// Defines an editor format for the VSWebAtomsAtomPrefix type that has a purple foreground
    /// and is marked as "Bold".
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "VSWebAtomsAtomPrefix")]
    [Name("VSWebAtomsAtomPrefix")]
    [UserVisible(true)] //this should be visible to the end user
    [Order(Before = Priority.High)]
    internal sealed class VSWebAtomsAtomPrefixFormat : ClassificationFormatDefinition
    {
        /// <summary>
        /// Defines the visual format for the "VSWebAtomsAtomPrefix" classification type
        /// </summary>
        public VSWebAtomsAtomPrefixFormat()
        {
            // This name is what users see in the Fonts and Colors options. The bold purple style
            // is only the default, and users can override it there for atom- attributes.
            this.DisplayName = "Web Atoms Properties"; //human readable version of the name
            this.IsBold = true;
            // The foreground colour is used together with the bold weight set above, and no
            // background is set for this type.
            this.ForegroundColor = Colors.Purple;
        }
    }
}
