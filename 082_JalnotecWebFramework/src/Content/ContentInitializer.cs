/*
 * Makes sure a website's content exists by running one-time data rewrites and then the content
 * creators for its creatable page types. Run calls RunInitialization through the cache's GetOrAdd
 * factory under a per-website key, while RunOptional skips the cache, holds a static lock and
 * handles only optional types. RunInitialization returns at once for headless sites. Otherwise it
 * rewrites paths and link lists to variant keys (each guarded by a marker row in DatabaseScript),
 * checks page state and updates shared fields. It then invokes the creators chosen by FindCreators
 * in attribute order and finally every registered content migrator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.WebFramework.Content
{
    public class ContentInitializer : IContentInitializer, IDependency
    {
        /// <summary>
        /// Static, so RunOptional calls on different instances are serialized too.
        /// </summary>
        private static readonly object CreateOptionalLock = new object();

        /// <summary>
        /// Each dependency is lazy and is resolved only when its Value is read.
        /// </summary>
        protected readonly Lazy<IContentContextProvider> ContentContextProvider;
        protected readonly Lazy<IContentCreatorFactory> ContentCreatorFactory;
        protected readonly Lazy<IContentItemTypeProvider> ContentItemTypeProvider;
        protected readonly Lazy<ICacheManager> CacheManager;
        protected readonly Lazy<IContentHelper> ContentHelper;
        protected readonly Lazy<IUnitOfWorkFactory> UnitOfWorkFactory;
        protected readonly Lazy<IPageStateService> PageStateService;
        protected readonly Lazy<IAdminService> AdminService;

        public ContentInitializer(Lazy<IContentItemTypeProvider> contentItemTypeProvider, Lazy<ICacheManager> cacheManager,
            Lazy<IContentCreatorFactory> contentCreatorFactory, Lazy<IContentContextProvider> contentContextProvider,
            Lazy<IUnitOfWorkFactory> unitOfWorkFactory, Lazy<IPageStateService> pageStateService, Lazy<IAdminService> adminService,
            Lazy<IContentHelper> contentHelper)
        {
            this.CacheManager = cacheManager;
            this.ContentCreatorFactory = contentCreatorFactory;
            this.ContentContextProvider = contentContextProvider;
            this.ContentItemTypeProvider = contentItemTypeProvider;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.PageStateService = pageStateService;
            this.AdminService = adminService;
            this.ContentHelper = contentHelper;
        }

        public void Run(Guid websiteId)
        {
            // The key is "ContentInitialized_" followed by the Guid's default string, one key per
            // website.
            var key = this.BuildKey(websiteId);
            // The factory's return value is only a marker stored under the key; the work is the
            // initialization call.
            this.CacheManager.Value.GetOrAdd(key, () =>
            {
                this.RunInitialization(websiteId);
                return true;
            });
        }

        public void RunOptional(Guid websiteId)
        {
            lock (CreateOptionalLock)
            {
                // Passing true limits FindCreators to types implementing
                // ICreatableOptionalContent.
                this.RunInitialization(websiteId, true);
            }
        }

        public IList<IContentCreator> FindSkippedCreators()
        {
            // FindCreators(true) also returns creators skipped because a fallback page exists, and
            // those may have a variant key. This filter keeps only creators whose GetVariantKey
            // has no value.
            return this.FindCreators(true).Where(o => !o.GetVariantKey().HasValue).ToList();
        }

        public IList<IContentCreator> FindCreators(bool returnSkipped, bool onlyOptional = false)
        {
            var creators = new List<IContentCreator>();
            // Only optional types are listed when onlyOptional is set; otherwise the required
            // creatable types are listed, and the optional ones too when skipped creators are asked for.
            var pageTypes = onlyOptional
                ? this.ContentItemTypeProvider.Value.GetTypes().Where(o => typeof(ICreatableOptionalContent).IsAssignableFrom(o)).ToList()
                : this.ContentItemTypeProvider.Value.GetTypes().Where(o => typeof(ICreatableContent).IsAssignableFrom(o) && (returnSkipped || !typeof(ICreatableOptionalContent).IsAssignableFrom(o))).ToList();
            foreach (var pageTypeToCreate in pageTypes)
            {
                // Built through reflection, since the factory's GetCreator is generic over the
                // page type.
                var contentCreator = this.GetCreator(pageTypeToCreate);
                var fallbackPageAttribute = pageTypeToCreate.GetCustomAttributes(typeof(FallbackPageAttribute), true).FirstOrDefault() as FallbackPageAttribute;
                // False when the type has no FallbackPage attribute, the attribute has no
                // FallbackType, or the lookup ends in one of the not-found exceptions handled in
                // PageTypeExists.
                var fallbackPageExists = fallbackPageAttribute?.FallbackType != null && this.PageTypeExists(fallbackPageAttribute.FallbackType);

                if (returnSkipped)
                {
                    // In skipped mode a creator counts when its fallback page exists, or when it
                    // is optional and has no variant key. ShouldCreate is not consulted here.
                    if (fallbackPageExists || (this.IsOptionalContentCreator(contentCreator) && this.ShouldCreateOptionalContent(contentCreator, false)))
                    {
                        creators.Add(contentCreator);
                    }
                }
                else if (!fallbackPageExists)
                {
                    // With no fallback page, a required creator is always added. An optional one
                    // is added only when it has no variant key and ShouldCreate returns true; an
                    // optional creator with variant key 5, for example, is left out.
                    if (!this.IsOptionalContentCreator(contentCreator) || this.ShouldCreateOptionalContent(contentCreator, true))
                    {
                        creators.Add(contentCreator);
                    }
                }
            }

            return creators;
        }

        private bool IsOptionalContentCreator(IContentCreator contentCreator)
        {
            return contentCreator is IOptionalContentCreator;
        }

        private bool ShouldCreateOptionalContent(IContentCreator contentCreator, bool checkShouldCreate)
        {
            var optionalContentCreator = contentCreator as IOptionalContentCreator;

            // Non-optional creators yield true. Optional ones need an empty variant key and, when
            // checkShouldCreate is set, a true ShouldCreate(). Both callers test
            // IsOptionalContentCreator first, so they reach this only for optional creators.
            return optionalContentCreator == null || (!optionalContentCreator.GetVariantKey().HasValue && (!checkShouldCreate || optionalContentCreator.ShouldCreate()));
        }

        public string BuildKey(Guid websiteId)
        {
            const string cachePrefix = "ContentInitialized_";
            return cachePrefix + websiteId;
        }

        private void UpdatePathsToUseVariantKeys()
        {
            // The name is stored in DatabaseScript once done, so the rewrite is skipped on later
            // runs against the same database.
            var pseudoScript = "ContentInitializer:UpdatePathsToUseVariantKeys";
            if (this.HasPseudoScriptBeenRun(pseudoScript))
            {
                return;
            }

            var unitOfWork = this.UnitOfWorkFactory.Value.GetUnitOfWork();
            var contentItemRepository = unitOfWork.GetRepository<ContentItem>();
            var query = contentItemRepository.GetTable().Where(o => o.IsPage && !o.IsTemplate && o.VariantKey != null);

            // Maps each ContentKey to its VariantKey for non-template pages. ToDictionary needs
            // each ContentKey to occur once among the distinct pairs, or it throws.
            var variantKeysByContentKey = query.Select(o => new { o.ContentKey, o.VariantKey }).Distinct().AsEnumerable().ToDictionary(o => o.ContentKey, o => o.VariantKey.Value);
            foreach (var group in contentItemRepository.GetTable().GroupBy(o => o.ContentKey).ToList())
            {
                var variantKeys = new List<int>();
                // Every item sharing a ContentKey gets the path of the first item in its group.
                // Blank pieces from leading or trailing commas are dropped.
                var pathPieces = group.First().Path.Split(',').Where(x => !x.IsBlank());

                foreach (var pathPiece in pathPieces)
                {
                    var contentKey = Convert.ToInt32(pathPiece);
                    // Keys with a variant are swapped and others kept: path ",3,7," with 7 mapped
                    // to 42 becomes "3,42". A non-numeric piece makes Convert.ToInt32 throw.
                    variantKeys.Add(variantKeysByContentKey.TryGetValue(contentKey, out int foundValue) ? foundValue : contentKey);
                }

                var path = string.Join(",", variantKeys);
                foreach (var contentItem in group)
                {
                    contentItem.Path = path;
                }
            }

            this.AddPseudoScript(pseudoScript);

            unitOfWork.Save();
        }

        private void UpdateSharedFields()
        {
            var pseudoScript = "ContentInitializer:UpdateSharedFields";
            if (this.HasPseudoScriptBeenRun(pseudoScript))
            {
                return;
            }

            this.AdminService.Value.UpdateSharedFields();
            this.AddPseudoScript(pseudoScript);
        }

        private void RedoPageStateIfNecessary(Guid websiteId)
        {
            var pageStateRepository = this.UnitOfWorkFactory.Value.GetUnitOfWork().GetRepository<ContentPageState>();

            // All is true for an empty set, so the first test alone already covers a website with
            // no rows. Page state is rebuilt when the website has no rows or when every row is
            // deletable.
            if (pageStateRepository.GetTable().Where(o => o.WebsiteId == websiteId).All(o => o.IsDeletable) ||
                !pageStateRepository.GetTable().Any(o => o.WebsiteId == websiteId))
            {
                this.PageStateService.Value.RedoPageState(websiteId);
            }
        }

        private void UpdateLinkLinkToUseVariantKeys()
        {
            var pseudoScript = "ContentInitializer:UpdateLinkLinkToUseVariantKeys";
            if (this.HasPseudoScriptBeenRun(pseudoScript))
            {
                return;
            }

            var unitOfWork = this.UnitOfWorkFactory.Value.GetUnitOfWork();
            var contentItemRepository = unitOfWork.GetTypedRepository<IContentItemRepository>();
            // Limits the field query to items of class "LinkList", matched on ContentKey through a
            // subquery.
            var contentItemsQuery = contentItemRepository.GetTable().Where(o => o.Class == "LinkList");
            var linkListItema = unitOfWork.GetRepository<ContentItemField>().GetTable()
                .Where(o => o.FieldName == "Pages" && contentItemsQuery.Any(p => o.ContentKey == p.ContentKey));
            foreach (var item in linkListItema)
            {
                // The Pages field holds a JSON list of content keys. ToList copies it, and each
                // entry is replaced in place by the repository's variant key for that content key.
                var contentKeys = (item.ObjectValue.ToObjectUsingJson() as List<int>).ToList();
                for (var counter = 0; counter < contentKeys.Count; counter++)
                {
                    contentKeys[counter] = contentItemRepository.GetVariantKeyForContentKey(contentKeys[counter]);
                }

                // Serialized back to bytes so the saved field holds variant keys instead of
                // content keys.
                item.ObjectValue = contentKeys.ToByteArrayUsingJson();
            }

            this.AddPseudoScript(pseudoScript);

            unitOfWork.Save();
        }

        /// <summary>
        /// Inserts the marker row that HasPseudoScriptBeenRun looks for; no Save is called here.
        /// </summary>
        private void AddPseudoScript(string pseudoDatabaseScriptName)
        {
            this.UnitOfWorkFactory.Value.GetUnitOfWork().GetRepository<DatabaseScript>().Insert(new DatabaseScript
            {
                ScriptName = pseudoDatabaseScriptName
            });
        }

        private bool HasPseudoScriptBeenRun(string pseudoDatabaseScriptName)
        {
            var databaseScriptRepository = this.UnitOfWorkFactory.Value.GetUnitOfWork().GetRepository<DatabaseScript>().GetTable();
            return databaseScriptRepository.Any(o => o.ScriptName == pseudoDatabaseScriptName);
        }

        private void RunInitialization(Guid websiteId, bool onlyOptional = false)
        {
            // A missing website is not treated as the Headless CMS type, so initialization still
            // proceeds.
            var website = this.UnitOfWorkFactory.Value.GetUnitOfWork().GetRepository<Website>().GetTable()
                .Where(o => o.Id == websiteId)
                .Select(o => new { o.CmsType, o.Name })
                .FirstOrDefault();
            // Compared case-insensitively with the enum name.
            if (website != null && website.CmsType.EqualsIgnoreCase(CmsType.Headless.ToString()))
            {
                return;
            }

            // The three marker-guarded steps return early once their markers exist.
            // RedoPageStateIfNecessary has no marker and checks the data on every run.
            this.UpdatePathsToUseVariantKeys();
            this.UpdateLinkLinkToUseVariantKeys();
            this.RedoPageStateIfNecessary(websiteId);
            this.UpdateSharedFields();
            // Creators run in the order given by OrderPageCreationAttribute on each creator's
            // type, and each calls GetOrCreate.
            foreach (var creator in this.FindCreators(false, onlyOptional).OrderBy(c => OrderPageCreationAttribute.GetOrder(c.GetType())))
            {
                creator.GetOrCreate();
            }

            // Migrators are resolved from the global DependencyLocator and run after all creators
            // have finished.
            DependencyLocator.Current.GetAllInstances<IContentMigrator>().Each(o => o.MigrateContent());
        }

        private IContentCreator GetCreator(Type type)
        {
            // Invoke calls the closed generic GetCreator<T>() with no arguments. The as-cast gives
            // null if the result is not an IContentCreator.
            return typeof(IContentCreatorFactory).GetMethod("GetCreator").MakeGenericMethod(type).Invoke(this.ContentCreatorFactory.Value, null) as IContentCreator;
        }

        private bool PageTypeExists(Type type)
        {
            try
            {
                // Calls ContentHelper's generic GetPage<T>(bool, Guid?) with false and null. The
                // page counts as existing when the result's Page property is not null.
                var findPageResults = this.ContentHelper.Value.GetType().GetMethod("GetPage", new[] {typeof(bool), typeof(Guid?)}).MakeGenericMethod(type).Invoke(this.ContentHelper.Value, new object[] {false, null});
                return findPageResults.GetType().GetProperty("Page").GetValue(findPageResults) != null;
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps exceptions thrown by the invoked method, so the inner exception
                // is checked. These three types mean no page; anything else is rethrown still
                // wrapped.
                if (ex.InnerException is ContentVariantNotFoundException || ex.InnerException is CreatableContentNotFoundException || ex.InnerException is WebSiteForDomainNotFoundException)
                {
                    return false;
                }

                throw;
            }
        }
    }
}
