using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Common.Providers;
using Jalnotec.ContentAdmin.Models.ContentItems;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentAdmin.Controllers
{
    /// <summary>
    /// The members of the controller's other part that PublishMultiple uses, and the POST its view's
    /// form sends (written from those callers; the part that held them is in no file).
    /// </summary>
    public partial class ContentItemsController : BaseController
    {
        protected readonly IContentContextProvider ContentContextProvider;

        protected readonly IPublishInfoService PublishInfoService;

        protected readonly IPagePublishingService PagePublishingService;

        protected readonly IPageStateService PageStateService;

        protected readonly IRetrievalService RetrievalService;

        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;

        protected readonly IRestoreService RestoreService;

        protected readonly IRollbackService RollbackService;

        public ContentItemsController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentContextProvider contentContextProvider,
            IPublishInfoService publishInfoService,
            IPagePublishingService pagePublishingService,
            IPageStateService pageStateService,
            IRetrievalService retrievalService,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IRestoreService restoreService,
            IRollbackService rollbackService)
            : base(unitOfWorkFactory)
        {
            this.ContentContextProvider = contentContextProvider;
            this.PublishInfoService = publishInfoService;
            this.PagePublishingService = pagePublishingService;
            this.PageStateService = pageStateService;
            this.RetrievalService = retrievalService;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.RestoreService = restoreService;
            this.RollbackService = rollbackService;
        }

        protected IContentItemRepository ContentItemRepository => this.UnitOfWork.GetTypedRepository<IContentItemRepository>();

        /// <summary>
        /// Publishes the selected contexts of each key (a page's content key, or a variant key for
        /// its shared fields) at publishOn, now when none is given. Contexts that fail come back
        /// in the publish list with their errors.
        /// </summary>
        [HttpPost]
        public ActionResult PublishMultiple(IEnumerable<KeyContentContextModel> contextsToPublish, DateTimeOffset? publishOn, DateTimeOffset? rollbackOn)
        {
            var errors = new List<HadErrorModel<KeyContentContextModel>>();
            foreach (var group in (contextsToPublish ?? Enumerable.Empty<KeyContentContextModel>()).Where(o => o != null).GroupBy(o => o.Key))
            {
                errors.AddRange(this.PagePublishingService.TryPublish(group.Key, publishOn ?? DateTimeProvider.Current.Now, rollbackOn, this.ContentContextProvider.CurrentUserProfile, group.ToList()).ToList());
                this.UnitOfWork.Save();

                if (this.ContentItemRepository.IsVariantKey(group.Key))
                {
                    this.PageStateService.UpdateAll(group.Key);
                }
                else
                {
                    this.PageStateService.Update(group.Key);
                }
            }

            // Cached pages, and the cached next publish date, are looked up again.
            this.ContentCacheKeyProvider.Reset();

            if (errors.Any())
            {
                return this.PublishMultiple(contextsToPublish, publishOn, rollbackOn, errors);
            }

            return this.JsonResult(new { isSuccess = true, reloadPage = true }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The page behind a key: a variant key stands for its default variant (the root of its
        /// variants), a content key for its own page.
        /// </summary>
        protected virtual KeyInfoModel GetKeyInfo(int key)
        {
            var isVariantKey = this.ContentItemRepository.IsVariantKey(key);
            var variantKey = isVariantKey ? key : this.ContentItemRepository.GetVariantKeyForContentKey(key);
            var contentKey = isVariantKey ? this.ContentItemRepository.GetContentKeysForVariant(key).First() : key;
            var hasMultipleVariants = this.ContentItemRepository.HasMultipleVariants(variantKey);
            var page = this.RetrievalService.GetPage(contentKey, false);
            var now = DateTimeProvider.Current.Now;

            return new KeyInfoModel
            {
                ContentKey = contentKey,
                VariantKey = variantKey,
                IsRootVariant = isVariantKey && hasMultipleVariants,
                HasMultipleVariants = hasMultipleVariants,
                Page = page,
                IsExperiment = page?.ExperimentId != null,
                ExperimentId = page?.ExperimentId,
                FuturePublishedDates = this.PublishInfoService.FindNonrollbackPublishDates(contentKey, now, true).ToList(),
                FutureRollbackDates = new Lazy<IList<DateTimeOffset>>(() => this.PublishInfoService.FindRollbackPublishDates(contentKey, now, true).ToList())
            };
        }

        /// <summary>
        /// The shared fields of a page with variants must be published before its variants, so
        /// while the root variant has unpublished shared fields their row is required.
        /// </summary>
        protected virtual void CheckForRequiredContext(ModifiedPageContextModel modifiedPageContext)
        {
            foreach (var modifiedContext in modifiedPageContext.ModifiedContexts)
            {
                modifiedContext.IsRequired = modifiedContext.IsPlaceholderForModifiedSharedFields
                    && modifiedPageContext.HasMultipleVariants
                    && !modifiedPageContext.IsRootVariantPublished;
            }
        }

        protected partial class KeyInfoModel
        {
            public AbstractPage Page { get; set; }

            public int ContentKey { get; set; }

            public int VariantKey { get; set; }

            public bool IsRootVariant { get; set; }

            public bool HasMultipleVariants { get; set; }
        }
    }
}
