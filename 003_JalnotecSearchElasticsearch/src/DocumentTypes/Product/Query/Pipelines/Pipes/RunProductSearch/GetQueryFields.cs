/*
 * Builds the lists of field names that the product query uses for exact, prefix, phrase and fuzzy
 * matching, taken from the search boost configuration for "Product". A boost entry's field counts
 * only if it is marked queryable and its Query starts with the helper's field prefix. The prefix
 * is stripped and the name's case is fixed against ElasticsearchProduct. Ngram fields are kept
 * only in the exact list, and only when the index setting enables ngrams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class GetQueryFields : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        private readonly IBoostHelper _boostHelper;
        private readonly SearchIndexSettings _searchIndexSettings;

        public GetQueryFields(IBoostHelper boostHelper, SearchIndexSettings searchIndexSettings)
        {
            _boostHelper = boostHelper;
            _searchIndexSettings = searchIndexSettings;
        }

        public int Order => 500;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var exactMatchFields = GetQueryableFields();
            var prefixMatchFields = GetQueryableFields(true);

            result.ExactMatchFields = exactMatchFields;
            result.PrefixMatchFields = prefixMatchFields;
            // Phrase matching reuses the same list instance as prefix matching, so both lists
            // exclude ngram fields.
            result.PhraseMatchFields = prefixMatchFields;
            result.FuzzyMatchFields = GetFuzzyMatchFields();

            return result;
        }

        public List<string> GetQueryableFields()
        {
            return GetQueryableFields(false);
        }

        public List<string> GetQueryableFields(bool excludeNgrams)
        {
            var searchBoosts = _boostHelper.GetSearchBoosts("Product");
            // Stripped from each matching Query below. For example, a Query made of the prefix
            // followed by "shortDescription" yields "shortDescription" before FixFieldCase adjusts
            // its case.
            var fieldPrefix = _boostHelper.GetFieldPrefix();
            // With excludeNgrams set to true this is false whatever the setting, which is how the
            // prefix and phrase lists drop ngram fields.
            var enableNgram = _searchIndexSettings.EnableNgram && !excludeNgrams;
            // Lower-cased so the check below can match them as substrings of the lower-cased Query
            // text.
            var ngramProperties = new[] {
                                            nameof(ElasticsearchProduct.ErpNumberNgram).ToLower(),
                                            nameof(ElasticsearchProduct.ErpNumberNgramWithoutSpecialCharacters).ToLower(),
                                            nameof(ElasticsearchProduct.ManufacturerItemNgram).ToLower(),
                                            nameof(ElasticsearchProduct.ManufacturerItemNgramWithoutSpecialCharacters).ToLower()
                                        };

            // Getting the fields that can be queried
            var queryableFields = searchBoosts
                .Where(o => o.IsQueryable
                            && o.Query.StartsWithIgnoreCase(fieldPrefix)
                            // If ngram is not enabled, filter out the ngram fields that are queryable in the search boosts
                            && (enableNgram || ngramProperties.All(x => !o.Query.ToLower().Contains(x)))
                            ).Select(o => _boostHelper.FixFieldCase(typeof(ElasticsearchProduct), o.Query.Substring(fieldPrefix.Length))).ToList();
            return queryableFields;
        }

        /// <summary>
        /// Only categoryNames and shortDescription can be fuzzy fields, and each is added only when
        /// its boost entry exists and is queryable. A missing entry counts as not queryable through
        /// ?? false, so the list may be empty.
        /// </summary>
        public List<string> GetFuzzyMatchFields()
        {
            var fields = new List<string>();

            if (_boostHelper.GetSearchBoost("Product", _boostHelper.GetFieldPrefix() + nameof(ElasticsearchProduct.CategoryNames).ToCamelCase())?.IsQueryable ?? false)
            {
                fields.Add(nameof(ElasticsearchProduct.CategoryNames).ToCamelCase());
            }

            if (_boostHelper.GetSearchBoost("Product", _boostHelper.GetFieldPrefix() + nameof(ElasticsearchProduct.ShortDescription).ToCamelCase())?.IsQueryable ?? false)
            {
                fields.Add(nameof(ElasticsearchProduct.ShortDescription).ToCamelCase());
            }

            return fields;
        }
    }
}
