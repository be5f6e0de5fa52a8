/*
 * Extends IRulesEngine for dynamic categories with a full refresh and a product preview that takes
 * a maxProducts count.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IDynamicCategoryRulesEngine : IRulesEngine, IDependency
    {
        void RefreshAll();

        IList<Product> Preview(RuleManager ruleManager, Category category, int maxProducts);
    }
}
