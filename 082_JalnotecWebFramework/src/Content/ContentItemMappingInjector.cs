using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content
{
    /// <summary>
    /// Runs with dependency order 100 among the mapping injectors.
    /// </summary>
    [DependencyOrder(100)]
    public class ContentItemMappingInjector : IMappingInjector
    {
        public void InjectMappings(IMappingConfig mappingConfig)
        {
            var baseType = typeof(ContentItem);
            // Each public, non-abstract subclass of ContentItem is registered as a subclass
            // mapping of ContentItem.
            foreach (var assembly in this.GetPotentialDependencyAssemblies())
            {
                try
                {
                    var assemblyTypes = assembly.GetTypes();
                    foreach (var type in assemblyTypes.Where(o => !o.IsAbstract && o.IsSubclassOf(baseType) && o.IsVisible))
                    {
                        mappingConfig.AddSubClass(type, baseType);
                    }
                }
                catch (ReflectionTypeLoadException)
                {
                    // Will skip this assembly because it has a reference we can't load in this session
                    // We have to use the ReflectionTypeLoadException in order to catch these specific exceptions
                }
            }
        }
        
        /// <summary>
        /// Virtual so that the set of assemblies to scan can be replaced.
        /// </summary>
        protected virtual ReadOnlyCollection<Assembly> GetPotentialDependencyAssemblies()
        {
            return AssemblyLocator.GetPotentialDependencyAssemblies();
        }
    }
}
