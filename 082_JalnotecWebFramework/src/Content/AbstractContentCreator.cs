/*
 * Base for creators that make sure one page of type T exists for the current website. GetOrCreate
 * first looks for a stored, non-retracted item whose class name matches T and returns its variant
 * key. It calls the subclass's Create only when no such item is found. Subclasses build items
 * through the Initialize helpers, which pass a parent key, zone and template to the content
 * creator helper, and then persist them with SaveItem. Every dependency is taken from the service
 * locator when the object is constructed.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Interfaces;

    public abstract class AbstractContentCreator<T> : IContentCreator<T>
        where T : AbstractPage, ICreatableContent
    {
        protected readonly IContentContextProvider ContentContextProvider;

        protected readonly IContentCreatorFactory ContentCreatorFactory;

        protected readonly IContentCreatorHelper ContentCreatorHelper;

        protected readonly IContentItemRepository ContentItemRepository;

        protected readonly IWebPageContentConverter WebPageContentConverter;

        protected AbstractContentCreator()
        {
            this.ContentContextProvider = DependencyLocator.Current.GetInstance<IContentContextProvider>();
            this.ContentCreatorFactory = DependencyLocator.Current.GetInstance<IContentCreatorFactory>();
            this.ContentCreatorHelper = DependencyLocator.Current.GetInstance<IContentCreatorHelper>();
            this.WebPageContentConverter = DependencyLocator.Current.GetInstance<IWebPageContentConverter>();

            // The repository comes from a unit of work obtained once here, so every GetVariantKey
            // query on this instance reads through that unit of work.
            this.ContentItemRepository = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IContentItemRepository>();
        }

        protected abstract T Create();

        /// <returns>The VariantKey of the newly created/updated item.</returns>
        public virtual int GetOrCreate()
        {
            var existingVariant = this.GetVariantKey();

            // GetVariantKey uses FirstOrDefault over ints, so 0 means no matching item was found,
            // and a stored variant key of 0 would be treated as missing.
            if (existingVariant != 0)
            {
                return existingVariant;
            }

            // Create must return a page whose VariantKey has been set, for example by saving it; a
            // page without one makes GetOrCreate throw.
            var page = this.Create();
            if (page.VariantKey.HasValue)
            {
                return page.VariantKey.Value;
            }

            throw new Exception("Failed to create page.");
        }

        /// <summary>
        /// Gets the default variant key of this page.
        /// </summary>
        /// <returns>The Variant key.</returns>
        protected int GetVariantKey()
        {
            // The second query over the same table excludes any content key that has a retracted
            // row, so one retracted version hides every row sharing that ContentKey.
            var subQuery = this.ContentItemRepository.GetTable();

            // Matching uses the type's simple name only, so two page types with the same name in
            // different namespaces would find each other's items.
            var query = this.ContentItemRepository.GetTable()
                .Where(o => o.Class == typeof(T).Name && o.WebsiteId == this.ContentContextProvider.CurrentWebsite.Id)
                .Where(o => !subQuery.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                .Select(o => o.VariantKey.Value);

            // No ordering is applied, so when several rows match, the data source decides which
            // variant key is returned.
            return query.FirstOrDefault();
        }

        protected TI InitializePageWithParentType<TI>(Type parentPageType, string template = "Standard")
            where TI : AbstractPage
        {
            LogHelper.For(this).Debug($"{this.GetType()} InitializePageWithParentType with type {parentPageType.Name}");

            // The parent type is known only at run time, so GetCreator<parentPageType>() is called
            // through reflection with no arguments and the result is cast with as.
            var parentCreator = typeof(IContentCreatorFactory)
                .GetMethod("GetCreator")
                .MakeGenericMethod(parentPageType)
                .Invoke(this.ContentCreatorFactory, null) as IContentCreator;

            // The parent's GetOrCreate can itself create its own parent, so a missing chain of
            // ancestors is created top-down before this page is initialized.
            var parentVariantKey = parentCreator.GetOrCreate();

            // Pages initialized this way pass a null zone, while InitializePage passes
            // string.Empty.
            return this.ContentCreatorHelper.InitializeItem<TI>(null, parentVariantKey, template);
        }

        protected TI InitializePage<TI>(AbstractPage parentPage = null, string template = "Standard")
            where TI : AbstractPage
        {
            var parentVariantKey = parentPage?.VariantKey;
            if (parentPage != null)
            {
                LogHelper.For(this).Debug($"{this.GetType()} InitializePage with parent {parentPage.GetType()} key: {parentPage.ContentKey}");
            }
            else
            {
                LogHelper.For(this).Debug($"{this.GetType()} InitializePage with no parent");
            }

            // With no parent page the parent key is null, and a parent that has not been saved yet
            // also gives a null VariantKey.
            return this.ContentCreatorHelper.InitializeItem<TI>(string.Empty, parentVariantKey, template);
        }

        protected TI InitializeWidget<TI>(string zone, ContentItemModel parent, string template = "")
            where TI : AbstractWidget
        {
            LogHelper.For(this).Debug($"{this.GetType()} InitializeWidget with parent {parent.GetType()} key: {parent.ContentKey}");

            // Widgets are attached by the parent's ContentKey, while pages are attached by the
            // parent's VariantKey.
            return this.ContentCreatorHelper.InitializeItem<TI>(zone, parent.ContentKey, template);
        }

        protected void CreateWidgetFromOldContentIfItExists(string webPageContentName, string zone, ContentItemModel parent, DateTimeOffset publishOn)
        {
            // The converter is given the current website's Id and the parent's ContentKey, so it
            // looks up the named legacy content for this site and places it into the given zone.
            this.WebPageContentConverter.CreateRichContentForName(webPageContentName, this.ContentContextProvider.CurrentWebsite.Id, parent.ContentKey, publishOn, zone);
        }

        protected void CreateContentItemFieldFromOldContentIfItExists(string webPageContentName, ContentItemModel contentItemModel, DateTimeOffset publishOn, string fieldName)
        {
            this.WebPageContentConverter.CreateContentItemField(webPageContentName, this.ContentContextProvider.CurrentWebsite.Id, contentItemModel.ContentKey, publishOn, fieldName);
        }

        protected void SaveItem(ContentItemModel contentItemModel, DateTimeOffset publishOn)
        {
            LogHelper.For(this).Debug($"{this.GetType()} SaveItem with item {contentItemModel.GetType()}");

            this.ContentCreatorHelper.SaveItem(contentItemModel, publishOn);
        }
    }
}
