/*
 * Declares a dependency that, given a type and an interface type, returns either every located
 * instance or a single one.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.BootStrapper.Interfaces
{
    public interface IHierarchicalGenericTypeLocator : IDependency
    {
        IEnumerable<object> LocateInstancesFor(Type type, Type interfaceType);

        object LocateInstanceFor(Type type, Type interfaceType);
    }
}
