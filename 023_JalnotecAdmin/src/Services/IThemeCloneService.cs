/*
 * Declares one operation that creates a Theme from an existing theme id plus a new name and
 * description.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IThemeCloneService : IDependency
    {
        Theme CloneTheme(Guid themeId, string name, string description);
    }
}
