using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace VSWebAtoms
{
    /// <summary>
    /// Each exported name here must match three things: a format's ClassificationType and Name
    /// attributes, and "VSWebAtoms" plus a regex group name used by the classifier. If they drift
    /// apart, GetClassificationType finds no type for that group. The fields stay null because MEF
    /// only needs the attributes on them to register the types.
    /// </summary>
    internal static class VSWebAtomsClassificationDefinition {
        /// <summary>
        /// Defines the "VSWebAtomsBinding" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsBinding")]
        internal static ClassificationTypeDefinition VSWebAtomsBindingType = null;

        /// <summary>
        /// Defines the "VSWebAtomsBindingOneWay" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsBindingOneWay")]
        internal static ClassificationTypeDefinition VSWebAtomsBindingOneWayType = null;

        /// <summary>
        /// Defines the "VSWebAtomsBindingOneTime" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsBindingOneTime")]
        internal static ClassificationTypeDefinition VSWebAtomsBindingOneTimeType = null;

        /// <summary>
        /// Defines the "VSWebAtomsBindingTwoWay" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsBindingTwoWay")]
        internal static ClassificationTypeDefinition VSWebAtomsBindingTwoWayType = null;


        /// <summary>
        /// Defines the "VSWebAtomsString" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsString")]
        internal static ClassificationTypeDefinition VSWebAtomsStringType = null;

        /// <summary>
        /// Defines the "VSWebAtomsKeyword" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsKeyword")]
        internal static ClassificationTypeDefinition VSWebAtomsKeywordType = null;

        /// <summary>
        /// Defines the "VSWebAtomsAtomPrefix" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsAtomPrefix")]
        internal static ClassificationTypeDefinition VSWebAtomsAtomPrefixType = null;

        /// <summary>
        /// Defines the "VSWebAtomsStyle" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("VSWebAtomsStyle")]
        internal static ClassificationTypeDefinition VSWebAtomsStyleType = null;
    }
}
