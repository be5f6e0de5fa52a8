/*
 * Contract for reading front-end resource versions by theme, group, name, language and optional
 * version number, or the newest published version of a given resource. The theme-less overload
 * remains but is marked obsolete.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IFrontEndResourceVersionRepository : IRepository<FrontEndResourceVersion>, IDependency
    {
        FrontEndResourceVersion GetByNameAndVersion(Guid themeId, FrontEndResourceLanguage language, string group, string name, int? version);

        [Obsolete("This does not take into account that a FrontEndResource now lives within a theme. It may return incorrect results.")]
        FrontEndResourceVersion GetByNameAndVersion(FrontEndResourceLanguage language, string group, string name, int? version);

        FrontEndResourceVersion GetPublishedVersion(FrontEndResource frontEndResource);
    }
}
