// Stand-in for the Visual Studio editor host: the classification type registry, which creates
// one type for each exported ClassificationTypeDefinition name. Members that nothing here calls
// throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.VisualStudio.Text.Classification;

namespace EditorStubs
{
    /// <summary>
    /// Gives the classification type of each exported definition name, and null for any other name.
    /// </summary>
    [Export(typeof(IClassificationTypeRegistryService))]
    public class ClassificationTypeRegistry : IClassificationTypeRegistryService
    {
        private readonly Dictionary<string, IClassificationType> types;

        [ImportingConstructor]
        public ClassificationTypeRegistry(
            [ImportMany] IEnumerable<Lazy<ClassificationTypeDefinition, IDictionary<string, object>>> definitions)
        {
            types = definitions
                .Select(definition => (string)definition.Metadata["Name"])
                .ToDictionary(name => name, name => (IClassificationType)new ClassificationType(name));
        }

        public IClassificationType GetClassificationType(string type)
        {
            IClassificationType classificationType;
            return types.TryGetValue(type, out classificationType) ? classificationType : null;
        }

        public ILayeredClassificationType GetClassificationType(ClassificationLayer layer, string type) => throw new NotSupportedException();
        public IClassificationType CreateClassificationType(string type, IEnumerable<IClassificationType> baseTypes) => throw new NotSupportedException();
        public ILayeredClassificationType CreateClassificationType(ClassificationLayer layer, string type, IEnumerable<IClassificationType> baseTypes) => throw new NotSupportedException();
        public IClassificationType CreateTransientClassificationType(IEnumerable<IClassificationType> baseTypes) => throw new NotSupportedException();
        public IClassificationType CreateTransientClassificationType(params IClassificationType[] baseTypes) => throw new NotSupportedException();
    }

    /// <summary>
    /// A classification type known by its name.
    /// </summary>
    public class ClassificationType : IClassificationType
    {
        public ClassificationType(string classification)
        {
            Classification = classification;
        }

        public string Classification { get; }

        public IEnumerable<IClassificationType> BaseTypes => throw new NotSupportedException();
        public bool IsOfType(string type) => throw new NotSupportedException();
    }
}
