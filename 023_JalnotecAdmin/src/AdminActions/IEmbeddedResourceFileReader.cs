/*
 * Reads an embedded resource as lines of text, given the resource name and the assembly holding
 * it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.AdminActions
{
    public interface IEmbeddedResourceFileReader : IDependency
    {
        IEnumerable<string> ReadAllLines(string resourceName, string locatedInAssembly);
    }
}
