/*
 * Returns control types, as System.Type objects, for a data type given by name.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IControlTypeProvider : IDependency
    {
        IEnumerable<Type> GetControlTypesForDataType(string dataType);
    }
}
