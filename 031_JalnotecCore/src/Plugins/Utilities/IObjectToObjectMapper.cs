/*
 * Maps a class-typed source into a new or a supplied destination; PopulateHtmlContent is a
 * settable flag on the mapper.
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
