/*
 * Extension on IDataProvider that narrows its mapped types to the concrete ones usable as a given
 * base type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Core.Interfaces.Data
{
    public static class DataProviderExtensions
    {
        public static IList<Type> GetMappedTypes(this IDataProvider dataProvider, Type basedOnType)
        {
            // Abstract classes and interfaces are dropped, and basedOnType itself is kept if it is
            // concrete and mapped; for IBusinessObject every concrete mapped implementation comes
            // back.
            return dataProvider.GetAllMappedTypes()
                .Where(o => !o.IsAbstract && basedOnType.IsAssignableFrom(o)).ToList();
        }
    }
}
