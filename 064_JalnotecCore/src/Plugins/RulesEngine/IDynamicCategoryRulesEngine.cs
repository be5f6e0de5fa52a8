/*
 * Extends IRulesEngine for dynamic categories with a full refresh and a product preview for one
 * category and rule manager, taking a maxProducts count.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IDynamicCategoryRulesEngine : IRulesEngine
    {
        void RefreshAll();

        IList<Product> Preview(RuleManager ruleManager, Category category, int maxProducts);
    }
}
