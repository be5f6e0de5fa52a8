/*
 * Decides which product index fields each kind of text query searches, and stores the lists on the
 * result for the query-forming pipes. Queryable fields come from the product search boosts whose
 * query starts with the boost helper's field prefix; the prefix is stripped and the name's case
 * fixed. Exact matching may include the n-gram ERP and manufacturer item fields, depending on
 * EnableNgram, while prefix and phrase matching never do. Fuzzy matching covers only category
 * names and short description, and only when those are queryable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.Shared.Boosting;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "GetQueryFields", Priority = 1)]
    public sealed class GetQueryFields : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 500 precedes the query-forming pipes at 600 and above, which read these lists.
        /// </summary>
        public int Order { get { return 500; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var exactMatchFields = this.GetQueryableFields(result.BoostHelper, result.EnableNgram);
            // Built with n-grams excluded, and the same list instance is shared by
            // PrefixMatchFields and PhraseMatchFields.
            var phraseMatchFields = this.GetQueryableFields(result.BoostHelper, false);
            result.ExactMatchFields = exactMatchFields;
            result.PrefixMatchFields = phraseMatchFields;
            result.PhraseMatchFields = phraseMatchFields;
            result.FuzzyMatchFields = this.GetFuzzyMatchFields(result.BoostHelper);

            return result;
        }

        /// <summary>
        /// Overload that always includes the n-gram fields.
        /// </summary>
        public List<string> GetQueryableFields(IBoostHelper boostHelper)
        {
            return this.GetQueryableFields(boostHelper, true);
        }

        public List<string> GetQueryableFields(IBoostHelper boostHelper, bool enableNgram)
        {
            var searchBoosts = boostHelper.GetSearchBoosts(nameof(Product));
            var fieldPrefix = boostHelper.GetFieldPrefix();
            // Lowercased markers checked as substrings of each boost query; each Ngram marker also
            // matches its WithoutSpecialCharacters variant.
            string[] ngramProperties = {
                "ErpNumberNgram".ToLower(),
                "ErpNumberNgramWithoutSpecialCharacters".ToLower(),
                "ManufacturerItemNgram".ToLower(),
                "ManufacturerItemNgramWithoutSpecialCharacters".ToLower()
            };

            // With prefix "x_" and enableNgram false, a boost query "x_erpNumberNgram" is dropped
            // because its lowercase contains "erpnumberngram". A query "x_shortDescription"
            // survives and becomes "shortDescription" before FixFieldCase adjusts it. Boosts that
            // are not queryable are always dropped.
            return searchBoosts.Where(o => o.IsQueryable && o.Query.StartsWithIgnoreCase(fieldPrefix) && (enableNgram || ngramProperties.All(x => !o.Query.ToLower().Contains(x)))).Select(o => boostHelper.FixFieldCase(typeof(ISearchProductObject), o.Query.Substring(fieldPrefix.Length))).ToList();
        }

        public List<string> GetFuzzyMatchFields(IBoostHelper boostHelper)
        {
            var fuzzyMatchFields = new List<string>();

            // The lookup key is the field prefix plus the camel-cased name, the same form as the
            // boost queries filtered above.
            var categoryNamesSearchBoost = boostHelper.GetSearchBoost("Product", boostHelper.GetFieldPrefix() + "CategoryNames".ToCamelCase());
            // A missing boost counts as not queryable, so that field is left out.
            if (categoryNamesSearchBoost?.IsQueryable ?? false)
            {
                fuzzyMatchFields.Add("CategoryNames".ToCamelCase());
            }

            var shortDescriptionSearchBoost = boostHelper.GetSearchBoost("Product", boostHelper.GetFieldPrefix() + "ShortDescription".ToCamelCase());
            if (shortDescriptionSearchBoost?.IsQueryable ?? false)
            {
                fuzzyMatchFields.Add("ShortDescription".ToCamelCase());
            }

            // The list can be empty; when both fields qualify, CategoryNames comes first.
            return fuzzyMatchFields;
        }
    }
}
