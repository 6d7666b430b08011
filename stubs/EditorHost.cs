// Stand-in for the Visual Studio editor host: composes the extension's parts with the stubs'
// registry and hands out the classifier provider of a content type.
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Text.Classification;

namespace EditorStubs
{
    /// <summary>
    /// The MEF composition of the provider, the classification type definitions and the registry.
    /// </summary>
    public class EditorHost
    {
        private readonly CompositionContainer container;

        public EditorHost()
        {
            // The format classes are left out: they derive from EditorFormatDefinition, whose
            // fields are WPF types, and WPF can't load under Mono.
            var extension = Assembly.Load("VSWebAtoms");
            container = new CompositionContainer(new TypeCatalog(
                extension.GetType("VSWebAtoms.VSWebAtomsProvider"),
                extension.GetType("VSWebAtoms.VSWebAtomsClassificationDefinition"),
                typeof(ClassificationTypeRegistry)));
        }

        /// <summary>
        /// Gets the exported classifier provider whose ContentTypes metadata holds the given content type.
        /// </summary>
        public IClassifierProvider GetClassifierProvider(string contentType)
        {
            return container.GetExports<IClassifierProvider, IDictionary<string, object>>()
                .Single(export => ((string[])export.Metadata["ContentTypes"]).Contains(contentType))
                .Value;
        }
    }
}
