/*
 * Contract for the filter registry. It is marked ISingletonLifetime, so one shared instance holds
 * all registrations for lookup by page type, or by page type and filter name.
 */
using System;
using System.Collections.Generic;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IActionableService : ISingletonLifetime
    {
        IList<IActionableFilter> this[Type typeName] { get; }
        IActionableFilter this[Type typeName, string filtername] { get; }
        IList<IActionableFilter> FilterList { get; }
        void RemoveAllForFilter(string filterName);
        void Register(IActionableFilter filter);
    }
}
