/*
 * Works out which brand fields can be searched from the Brand search boosts. It keeps only the
 * queryable entries whose query starts with the boost helper's field prefix. It strips that prefix
 * and fixes the field name's case for the index type. If none qualify, ExitPipeline is set and no
 * field list is assigned.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;


    public sealed class GetQueryFields : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            var fields = this.GetQueryableFields(result.BoostHelper, result.IndexType);

            if (!fields.Any())
            {
                result.ExitPipeline = true;
                return result;
            }

            // All three properties get the same List instance, so a later change to one list shows
            // up in the other two.
            result.ExactMatchFields = fields;
            result.PrefixMatchFields = fields;
            result.FuzzyMatchFields = fields;

            return result;
        }

        private List<string> GetQueryableFields(IBoostHelper boostHelper, Type indexType)
        {
            var boosts = boostHelper.GetSearchBoosts("Brand");
            var prefix = boostHelper.GetFieldPrefix();

            // The prefix is matched through StartsWithIgnoreCase and then cut off by length. With
            // prefix "x_", a query of "X_Name" becomes "Name" before FixFieldCase adjusts it for
            // indexType.
            return boosts.Where(o => o.IsQueryable && o.Query.StartsWithIgnoreCase(prefix)).Select(o => boostHelper.FixFieldCase(indexType, o.Query.Substring(prefix.Length))).ToList();
        }
    }
}
