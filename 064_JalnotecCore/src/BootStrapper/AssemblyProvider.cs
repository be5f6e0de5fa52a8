/*
 * Immutable holder for the assembly sets handed out through IAssemblyProvider. Both collections
 * must be supplied at initialization, while the extensions assembly is optional.
 */
namespace Jalnotec.Core.BootStrapper
{
    using System.Collections.ObjectModel;
    using System.Reflection;

    public class AssemblyProvider : IAssemblyProvider
    {
        public required ReadOnlyCollection<Assembly> Assemblies { get; init; }

        public required ReadOnlyCollection<Assembly> PotentialDependencyAssemblies { get; init; }

        public Assembly ExtensionsAssembly { get; init; }
    }
}
