/*
 * Rule criterion that matches a Product against a category and every category beneath it. Validate
 * parses the chosen category id and gets its descendant ids from PerRequestCacheManager.Get. The
 * factory delegate passed to Get builds that list with a unit of work from UnitOfWorkFactory and
 * the recursive PopulateChildCategoryIds query. Validate then tests the product's Categories
 * against the combined list. The metadata and ParameterDescriptions mirror the single-category
 * criterion and differ only in the display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("ProductCategoryBranch")]
    public class CriteriaTypeProductCategoryBranch : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        /// <summary>
        /// Descendant id lists are stored here under a key built from the root category id.
        /// </summary>
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        public CriteriaTypeProductCategoryBranch(IEnumModelProvider enumModelProvider, IUnitOfWorkFactory unitOfWorkFactory, IPerRequestCacheManager perRequestCacheManager)
        {
            EnumModelProvider = enumModelProvider;
            UnitOfWorkFactory = unitOfWorkFactory;
            PerRequestCacheManager = perRequestCacheManager;
        }

        public override string CriteriaObject
        {
            get { return "Product"; }
        }

        public override string LookupObject
        {
            get { return "Category"; }
        }

        public override string DisplayName
        {
            get { return "Product in Category Branch"; }
        }

        public override bool RequiresCriteriaObject
        {
            get { return false; }
        }

        public override bool RequiresCriteriaProperty
        {
            get { return false; }
        }

        public override bool RequiresCriteriaValue
        {
            get { return false; }
        }

        public override string CriteriaValueLabel
        {
            get { return string.Empty; }
        }

        public override bool RequiresValueType
        {
            get { return false; }
        }

        public override bool RequiresGeocode
        {
            get { return false; }
        }

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.Equals,
                    RuleClauseComparisonOperator.NotEquals
                };
            }
        }

        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>
                {
                    {
                        nameof(RuleClause.ComparisonOperator), new CriteriaTypeParameter
                        {
                            Label = "Select Based On",
                            PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel
                            {
                                Value = x.ToString(),
                                Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                            }).ToArray()
                        }
                    },
                    {
                        nameof(RuleClause.SimpleValue), new CriteriaTypeParameter
                        {
                            Label = "Category",
                            LookupField = true
                        }
                    }
                };
            }
        }

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Product product))
            {
                throw new ArgumentException("argument must be of type Product");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var categoryId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            // Starts with the chosen id itself, so a product filed directly in the root category
            // still counts. It is typed Guid? to match the lists PopulateChildCategoryIds returns.
            var allIds = new List<Guid?> { categoryId };
            // The cache key embeds the category id, so each root category has its own entry.
            // Whenever the delegate runs, allIds still holds only the root id, so the tree walk
            // starts from that single id.
            var childIds = PerRequestCacheManager.Get($"ProductCategoryBranch_ChildIds_{categoryId}", () =>
            {
                var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();
                return PopulateChildCategoryIds(unitOfWork, allIds);
            });
            // Descendants are appended after the cache call, so the list returned by the cache is
            // not itself changed. E.g. root A with children B and C and grandchild D gives allIds
            // [A, B, C, D].
            allIds.AddRange(childIds);

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // True when any of the product's categories is the root or one of its descendants.
                return product.Categories.Any(c => allIds.Contains(c.Id));
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // True when none of the product's categories falls in the branch, which includes a
                // product with an empty Categories list.
                return product.Categories.All(c => !allIds.Contains(c.Id));
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }

        /// <summary>
        /// Returns every descendant of the given ids, excluding the ids themselves, one level at a
        /// time. Each call finds the categories whose ParentId is among the inputs, then recurses
        /// on those children. Trace for A→B, C and B→D: input [A] yields [B, C]; the call on [B, C]
        /// yields [D]; the call on [D] finds nothing and stops. The result is [B, C, D].
        /// </summary>
        private List<Guid?> PopulateChildCategoryIds(IUnitOfWork unitOfWork, IList<Guid?> categoryIds)
        {
            var result = new List<Guid?>();

            // Base case that ends the recursion once a level has no children.
            if (!categoryIds.Any())
            {
                return result;
            }

            var categoryRepository = unitOfWork.GetRepository<Category>();
            // The ids are split with Batch(1000) so each WhereContains query receives one batch.
            // The rows from every batch are gathered before the method recurses.
            foreach (var ids in categoryIds.Batch(1000))
            {
                // A no-tracking read that selects the ids of categories whose ParentId is in this
                // batch, cast to Guid? to fit the result list.
                var parentlessCategoryIds = categoryRepository.GetTableAsNoTracking().WhereContains(o => o.ParentId, ids).Select(o => (Guid?)o.Id).ToList();

                result.AddRange(parentlessCategoryIds);
            }
            // Recursing on the whole level at once means one round of queries per depth of the
            // tree rather than one per category.
            var childIds = PopulateChildCategoryIds(unitOfWork, result);
            result.AddRange(childIds);

            return result;
        }
    }
}
