/*
 * Declares lookups that take a type and an interface type and return either every matching
 * instance or a single one, typed as object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.BootStrapper
{
    public interface IHierarchicalGenericTypeLocator : IDependency
    {
        IEnumerable<object> LocateInstancesFor(Type type, Type interfaceType);

        object LocateInstanceFor(Type type, Type interfaceType);
    }
}
