/*
 * Extends IRulesEngine for product badges with one RefreshAll call that takes no arguments.
 */
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IProductBadgeRulesEngine : IRulesEngine
    {
        void RefreshAll();
    }
}
