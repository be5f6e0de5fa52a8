/*
 * Declares the restriction group rules engine. Generate takes no input, and Execute evaluates a
 * RuleManager against a context list. Validate checks a product for a customer and website,
 * optionally using index tables, and RefreshRestrictionGroup works per customer.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IRestrictionGroupRulesEngine : IDependency
    {
        void Generate();

        bool Execute(RuleManager ruleManager, List<object> context);

        ProductRestrictionsValidationResult Validate(Guid productId, Guid customerId, Guid websiteId, bool useIndexTables);

        bool RefreshRestrictionGroup(Jalnotec.Data.Entities.Customer customer);
    }
}
