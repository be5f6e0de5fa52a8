/*
 * Declares a mapper that produces a TTo from a source or maps into a given destination, plus a
 * settable PopulateHtmlContent flag.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IObjectToObjectMapper : IDependency
    {
        TTo Map<TFrom, TTo>(TFrom source)
            where TFrom : class;

        TTo Map<TFrom, TTo>(TFrom source, TTo destination)
            where TFrom : class;

        bool PopulateHtmlContent { get; set; }
    }
}
