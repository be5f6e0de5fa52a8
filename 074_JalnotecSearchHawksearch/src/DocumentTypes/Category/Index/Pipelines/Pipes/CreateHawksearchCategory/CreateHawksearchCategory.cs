/*
 * Builds the Hawksearch category document for one category and language and stores it on the
 * pipeline result. Most fields are copied from the category or translated into the target
 * language, then wrapped in lists. Content comes from the category's current approved revision,
 * with HTML entities decoded. Afterwards, custom properties are added as extension fields, but
 * only those whose boost setting marks them as queryable.
 */
using System;
using System.Linq;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Results;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Pipes.CreateHawksearchCategory
{
    public sealed class CreateHawksearchCategory : IPipe<CreateSearchCategoryParameter, CreateSearchCategoryResult>
    {
        private readonly IBoostHelper boostHelper;
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IContentProvider contentProvider;
        private readonly IEntityTranslationService entityTranslationService;

        public CreateHawksearchCategory(
            IBoostHelper boostHelper,
            ICatalogPathBuilder catalogPathBuilder,
            IContentProvider contentProvider,
            IEntityTranslationService entityTranslationService)
        {
            this.boostHelper = boostHelper;
            this.catalogPathBuilder = catalogPathBuilder;
            this.contentProvider = contentProvider;
            this.entityTranslationService = entityTranslationService;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreateSearchCategoryResult Execute(
            IUnitOfWork unitOfWork,
            CreateSearchCategoryParameter parameter,
            CreateSearchCategoryResult result)
        {
            // input and result are the same object, so the document assigned through input is the
            // one the custom-property loop later reads through result.
            var input = result;
            // The Id appends the lower-cased language code to the category Guid's text, so one
            // category indexed in "en" and "es" gets two distinct ids ending in "en" and "es".
            // Content becomes an empty string when there is no content manager, no approved
            // revision or null Html. ParentCategoryShortDescription is empty when there is no
            // parent. SearchBoost is cast to float.
            var hawksearchCategory = new HawksearchCategory
            {
                Id = (parameter.IndexableCategory.Id + parameter.Language.LanguageCode.ToLower()).IfNotNullWrapInList(),
                CategoryId = parameter.IndexableCategory.Id.IfNotNullWrapInList(),
                Name = parameter.IndexableCategory.Name.IfNotNullWrapInList(),
                PageTitle = entityTranslationService
                    .TranslateProperty(parameter.IndexableCategory, c => c.PageTitle, parameter.Language)
                    .IfNotNullWrapInList(),
                ShortDescription = entityTranslationService
                    .TranslateProperty(parameter.IndexableCategory, c => c.ShortDescription, parameter.Language)
                    .IfNotNullWrapInList(),
                MetaKeywords = entityTranslationService
                    .TranslateProperty(parameter.IndexableCategory, c => c.MetaKeywords, parameter.Language)
                    .IfNotNullWrapInList(),
                MetaDescription = entityTranslationService
                    .TranslateProperty(parameter.IndexableCategory, c => c.MetaDescription, parameter.Language)
                    .IfNotNullWrapInList(),
                Boost = ((float)parameter.IndexableCategory.SearchBoost).IfNotNullWrapInList(),
                SmallImage = parameter.IndexableCategory.SmallImagePath.IfNotNullWrapInList(),
                LargeImage = parameter.IndexableCategory.LargeImagePath.IfNotNullWrapInList(),
                SortOrder = parameter.IndexableCategory.SortOrder.IfNotNullWrapInList(),
                WebsiteId = parameter.IndexableCategory.WebsiteId.IfNotNullWrapInList(),
                Content = HttpUtility.HtmlDecode(parameter.IndexableCategory.ContentManager == null ? string.Empty :
                    contentProvider.GetCurrentApprovedRevision(parameter.IndexableCategory.ContentManager, parameter.Language,
                        parameter.DefaultDeviceType, parameter.DefaultPersona)?.Html ?? string.Empty).IfNotNullWrapInList(),
                LanguageCode = (parameter.Language.LanguageCode.ToLower()).IfNotNullWrapInList(),
                UrlPath = this.catalogPathBuilder
                    .GetUrlSegmentSequence(parameter.IndexableCategory, parameter.Language)
                    .IfNotNullWrapInList(),
                ParentCategoryShortDescription = (parameter.IndexableCategory.Parent != null ?
                    entityTranslationService
                        .TranslateProperty(parameter.IndexableCategory.Parent, c => c.ShortDescription, parameter.Language)
                        : string.Empty).IfNotNullWrapInList(),
                Version = parameter.Version.IfNotNullWrapInList()
            };

            // Attached before the custom properties are processed, because the loop below writes
            // into this document's ExtensionProperties.
            input.HawksearchCategory = hawksearchCategory;

            // A property is kept only when the boost helper returns a setting for
            // "Field_customProperties.<name>" under "Category" with IsQueryable true; a missing
            // setting counts as not queryable. Keys are the camel-cased names, and if two names
            // camel-case to the same key, ToDictionary throws on the duplicate. Each value is
            // wrapped in a list.
            var customProperties = parameter.IndexableCategory.CustomProperties
                .Where(o =>
                        this.boostHelper
                            .GetSearchBoost(
                                "Category",
                                $"Field_customProperties.{o.Name}")
                            ?.IsQueryable ?? false)
                .ToDictionary(o => o.Name.ToCamelCase(), o => o.Value.WrapInList());

            foreach (var customProperty in customProperties)
            {
                // Each kept property is stored under a "customProperty_" prefix plus its
                // camel-cased name. The indexer assignment overwrites any existing entry with the
                // same key.
                result.HawksearchCategory.ExtensionProperties[$"customProperty_{customProperty.Key}"] = customProperty.Value;
            }

            return result;
        }
    }
}
