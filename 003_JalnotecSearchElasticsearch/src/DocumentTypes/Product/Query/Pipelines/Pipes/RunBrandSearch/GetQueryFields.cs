/*
 * Chooses which product fields the brand search text is matched against, by reading the Brand
 * search boosts from the boost helper. It runs at order 400, before FormQuery uses the field
 * lists. When no field qualifies, it sets ExitPipeline and leaves the three field lists unset.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class GetQueryFields : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        /// <summary>
        /// Supplies the search boosts, the field prefix and the case correction that
        /// GetQueryableFields relies on.
        /// </summary>
        private readonly IBoostHelper _boostHelper;

        public GetQueryFields(IBoostHelper boostHelper)
        {
            _boostHelper = boostHelper;
        }

        public int Order => 400;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            var queryableFields = GetQueryableFields();
            // An empty field list means no multi-match query could be built, so the pipeline is
            // asked to stop here.
            if (!queryableFields.Any())
            {
                result.ExitPipeline = true;
                return result;
            }

            // One list instance is shared by the exact, prefix and fuzzy modes, so changing one of
            // them changes all three.
            result.ExactMatchFields = queryableFields;
            result.PrefixMatchFields = queryableFields;
            result.FuzzyMatchFields = queryableFields;

            return result;
        }

        private List<string> GetQueryableFields()
        {
            var searchBoosts = _boostHelper.GetSearchBoosts("Brand");
            var boostPrefix = _boostHelper.GetFieldPrefix();
            // Keeps queryable boosts whose Query starts with the prefix, ignoring case, then
            // strips the prefix and fixes the field's case against ElasticsearchProduct; with a
            // prefix of "x.", the query "x.brandName" becomes "brandName" before the case fix.
            var utilityQueryFields = searchBoosts
                .Where(o => o.IsQueryable && o.Query.StartsWithIgnoreCase(boostPrefix))
                .Select(o => _boostHelper.FixFieldCase(typeof(ElasticsearchProduct), o.Query.Substring(boostPrefix.Length))).ToList();

            return utilityQueryFields;
        }
    }
}
