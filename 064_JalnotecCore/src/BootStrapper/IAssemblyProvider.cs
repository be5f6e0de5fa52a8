/*
 * Exposes the loaded assemblies, the assemblies scanned for dependencies, and a single extensions
 * assembly, with both collections read-only.
 */
using System.Collections.ObjectModel;
using System.Reflection;

namespace Jalnotec.Core.BootStrapper
{
    public interface IAssemblyProvider
    {
        ReadOnlyCollection<Assembly> Assemblies { get; }

        ReadOnlyCollection<Assembly> PotentialDependencyAssemblies { get; }

        Assembly ExtensionsAssembly { get; }
    }
}
