/*
 * Builds the search document for one category in one language. The single Execute call reads the
 * category, website-independent language and default persona and device type from the parameter,
 * uses the four injected services for translated text, page content, the URL path and the
 * filtering of custom properties, and stores the finished document on the result. The document
 * built here replaces any ElasticsearchCategory already on the result rather than merging with it.
 */
using System;
using System.Linq;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Pipes.CreateElasticsearchCategory
{
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    using Category = Jalnotec.Data.Entities.Category;

    /// <summary>
    /// Pipe extension/override to allow for custom ElasticsearchCategory adjustments.
    /// These customizations should be placed in the result.ElasticsearchCategory property.
    /// </summary>
    public sealed class CreateElasticsearchCategory : IPipe<CreateElasticsearchCategoryParameter, CreateElasticsearchCategoryResult>
    {
        #region Private Fields

        /// <summary>
        /// Used only to decide which custom properties go into the document, by looking up a
        /// Category search boost for each property name.
        /// </summary>
        private readonly IBoostHelper boostHelper;

        /// <summary>
        /// Supplies the UrlPath field from the category and the requested language.
        /// </summary>
        private readonly ICatalogPathBuilder catalogPathBuilder;

        /// <summary>
        /// Supplies the approved page content that becomes the Content field.
        /// </summary>
        private readonly IContentProvider contentProvider;

        /// <summary>
        /// Translates PageTitle, ShortDescription, MetaKeywords and MetaDescription, and the
        /// parent's ShortDescription, into the requested language.
        /// </summary>
        private readonly IEntityTranslationService entityTranslationService;

        #endregion

        #region Constructors

        /// <summary>
        /// No dependency is checked here; a null service surfaces only when Execute reaches the
        /// field that uses it.
        /// </summary>
        public CreateElasticsearchCategory(IBoostHelper boostHelper, ICatalogPathBuilder catalogPathBuilder, IContentProvider contentProvider, IEntityTranslationService entityTranslationService)
        {
            this.boostHelper = boostHelper;
            this.catalogPathBuilder = catalogPathBuilder;
            this.contentProvider = contentProvider;
            this.entityTranslationService = entityTranslationService;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The pipe reports a fixed Order of 100.
        /// </summary>
        public int Order => 100;

        #endregion

        #region Public Methods

        /// <summary>
        /// Requires IndexableCategory, Language with its LanguageCode, and the category's
        /// CustomProperties to be non-null, since each is dereferenced without a check. Name, the
        /// image paths, SortOrder and WebsiteId are copied untranslated.
        /// </summary>
        public CreateElasticsearchCategoryResult Execute(IUnitOfWork unitOfWork, CreateElasticsearchCategoryParameter parameter, CreateElasticsearchCategoryResult result)
        {
            // The document Id is the category Guid's string followed by the lowercased language
            // code, so a category with id 1f0c…9a indexed in "EN" gets "1f0c…9aen" and each
            // language is a separate document. Content falls back to an empty string when there is
            // no ContentManager, no approved revision, or a revision whose Html is null, and is
            // then HTML-decoded. ParentCategoryShortDescription is empty for a top-level category.
            // A custom property is kept only when a boost exists for "Field_customProperties."
            // plus its name and that boost is queryable; a missing boost drops it. Kept names are
            // camel-cased as keys, and ToDictionary throws if two names map to the same key.
            result.ElasticsearchCategory = new ElasticsearchCategory
                                               {
                                                   Id =
                                                       parameter.IndexableCategory.Id.ToString()
                                                       + parameter.Language.LanguageCode.ToLower(),
                                                   CategoryId = parameter.IndexableCategory.Id,
                                                   Name = parameter.IndexableCategory.Name,
                                                   PageTitle = this.entityTranslationService.TranslateProperty(
                                                       parameter.IndexableCategory,
                                                       c => c.PageTitle,
                                                       parameter.Language),
                                                   ShortDescription =
                                                       this.entityTranslationService.TranslateProperty(
                                                           parameter.IndexableCategory,
                                                           c => c.ShortDescription,
                                                           parameter.Language),
                                                   MetaKeywords = this.entityTranslationService.TranslateProperty(
                                                       parameter.IndexableCategory,
                                                       c => c.MetaKeywords,
                                                       parameter.Language),
                                                   MetaDescription =
                                                       this.entityTranslationService.TranslateProperty(
                                                           parameter.IndexableCategory,
                                                           c => c.MetaDescription,
                                                           parameter.Language),
                                                   Boost = Convert.ToSingle(parameter.IndexableCategory.SearchBoost),
                                                   SmallImage = parameter.IndexableCategory.SmallImagePath,
                                                   LargeImage = parameter.IndexableCategory.LargeImagePath,
                                                   SortOrder = parameter.IndexableCategory.SortOrder,
                                                   WebsiteId = parameter.IndexableCategory.WebsiteId,

                                                   Content = HttpUtility.HtmlDecode(
                                                       parameter.IndexableCategory.ContentManager == null
                                                           ? string.Empty
                                                           : this.contentProvider.GetCurrentApprovedRevision(parameter.IndexableCategory.ContentManager, parameter.Language, parameter.DefaultDeviceType, parameter.DefaultPersona)?.Html
                                                             ?? string.Empty),

                                                   LanguageCode = parameter.Language.LanguageCode.ToLower(),
                                                   UrlPath =
                                                       this.catalogPathBuilder.GetUrlSegmentSequence(
                                                           parameter.IndexableCategory,
                                                           parameter.Language),
                                                   ParentCategoryShortDescription = parameter.IndexableCategory.Parent != null
                                                                                    ? this.entityTranslationService.TranslateProperty(parameter.IndexableCategory.Parent, c => c.ShortDescription, parameter.Language)
                                                                                    : string.Empty,
                                                   Version = parameter.Version,
                                                   CustomProperties = parameter.IndexableCategory.CustomProperties
                                                       .Where(
                                                           o =>
                                                               this.boostHelper.GetSearchBoost(
                                                                   "Category",
                                                                   "Field_customProperties." + o.Name)
                                                                   ?.IsQueryable ?? false)
                                                       .ToDictionary(
                                                           o => o.Name.ToCamelCase(),
                                                           o => o.Value)
                                               };
            // Returns the same result instance that was passed in, now holding the new document.
            return result;
        }

        #endregion
    }
}
