/*
 * Finds or creates the single page of type T for the current website and returns its variant key.
 * GetOrCreate first runs GetVariantKey. That method queries for a content item whose class is T's
 * type name on the current website and whose content key has no retracted row. Only when nothing
 * is found does it call the subclass's Create. Create implementations build items with the
 * Initialize helpers, which delegate to IContentCreatorHelper, and persist them through SaveItem
 * or the old-content converter methods. A page with a parent type has that parent's creator
 * resolved through the factory, and its GetOrCreate runs first, so a missing parent is created
 * before the child is initialized.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using System;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Logging;

namespace Jalnotec.WebFramework.Content
{
	/// <summary>
	/// Used to create content items.
	/// </summary>
	public abstract class AbstractContentCreator<T> : IContentCreator<T> where T : AbstractPage, ICreatableContent
	{
		protected readonly IContentContextProvider ContentContextProvider;
		protected readonly IContentCreatorFactory ContentCreatorFactory;
		protected readonly IContentCreatorHelper ContentCreatorHelper;
		protected readonly IContentItemRepository ContentItemRepository;
		protected readonly IWebPageContentConverter WebPageContentConverter;

		/// <summary>
		/// Builds and persists the page when none exists; GetOrCreate needs the returned page's
		/// VariantKey to be set, otherwise it throws.
		/// </summary>
		protected abstract T Create();

		/// <summary>
		/// Every dependency is resolved from the service locator once per instance, and the
		/// repository comes from a unit of work fetched here, so all queries made by this creator
		/// go through that one unit of work.
		/// </summary>
		protected AbstractContentCreator()
		{
			ContentContextProvider = DependencyLocator.Current.GetInstance<IContentContextProvider>();
			ContentCreatorFactory = DependencyLocator.Current.GetInstance<IContentCreatorFactory>();
			ContentCreatorHelper = DependencyLocator.Current.GetInstance<IContentCreatorHelper>();
			WebPageContentConverter = DependencyLocator.Current.GetInstance<IWebPageContentConverter>();
			ContentItemRepository = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IContentItemRepository>();
		}

		/// <inheritdoc />
		public virtual int GetOrCreate()
		{
			// An existing page takes priority, so repeated calls return the same key once
			// GetVariantKey can find the page.
			var key = GetVariantKey();
			if (key != null)
			{
				return key.Value;
			}

			var page = Create();
			if (page.VariantKey != null)
			{
				return page.VariantKey.Value;
			}

			// Reached when Create returned a page whose VariantKey is still null.
			throw new Exception("Failed to create page.");
		}

		/// <inheritdoc />
		public virtual int? GetVariantKey()
		{
			// A second handle on the same table, used inside the filter below to exclude every
			// content key that has any retracted row.
			var subQuery = ContentItemRepository.GetTable();
			// Matches on T's short type name, not its full name. For example, if content key 7 has
			// one retracted row and one live row, both are excluded. Returns the first match's
			// VariantKey, or null when no row qualifies.
			var existingPageWithUrl = ContentItemRepository.GetTable()
				.Where(o => o.Class == typeof(T).Name && o.WebsiteId == ContentContextProvider.CurrentWebsite.Id)
				.Where(o => !subQuery.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
				.Select(o => o.VariantKey)
				.FirstOrDefault();

			return existingPageWithUrl;
		}

		protected TI InitializePageWithParentType<TI>(Type parentPageType, string template = "")
			where TI : AbstractPage
		{
			LogHelper.For(this).Debug($"{GetType()} InitializePageWithParentType with type {parentPageType.Name}");
			// GetCreator is generic, so reflection builds GetCreator<parentPageType>() at run
			// time, and the result is used through the non-generic IContentCreator interface.
			var parentContentCreator = typeof(IContentCreatorFactory).GetMethod(nameof(IContentCreatorFactory.GetCreator)).MakeGenericMethod(parentPageType).Invoke(ContentCreatorFactory, null) as IContentCreator;
			// Finds or creates the parent first, so its key exists before the child item is
			// initialized under it.
			var parentContentKey = parentContentCreator.GetOrCreate();

			// The zone argument is null here, while InitializePage passes an empty string.
			return ContentCreatorHelper.InitializeItem<TI>(null, parentContentKey, template);
		}

		protected TI InitializePage<TI>(AbstractPage parentPage = null, string template = "") where TI : AbstractPage
		{
			if(parentPage != null)
				LogHelper.For(this).Debug($"{GetType()} InitializePage with parent {parentPage.GetType()} key: {parentPage.ContentKey}");
			else
				LogHelper.For(this).Debug($"{GetType()} InitializePage with no parent");
			// A page without a parent gets a null parent key; otherwise the parent's VariantKey is
			// passed, whereas InitializeWidget passes the parent's ContentKey.
			return ContentCreatorHelper.InitializeItem<TI>(string.Empty, parentPage?.VariantKey, template);
		}

		protected TI InitializeWidget<TI>(string zone, ContentItemModel parent, string template = "") where TI : AbstractWidget
		{
			LogHelper.For(this).Debug($"{GetType()} InitializeWidget with parent {parent.GetType()} key: {parent.ContentKey}");
			return ContentCreatorHelper.InitializeItem<TI>(zone, parent.ContentKey, template);
		}

		protected void CreateWidgetFromOldContentIfItExists(string webPageContentName, string zone, ContentItemModel parent, DateTimeOffset publishOn)
		{
			// Hands the named old content to the converter together with the current website id,
			// the parent's ContentKey, the publish time and the target zone.
			WebPageContentConverter.CreateRichContentForName(webPageContentName, ContentContextProvider.CurrentWebsite.Id, parent.ContentKey, publishOn, zone);
		}

		protected void CreateContentItemFieldFromOldContentIfItExists(string webPageContentName, ContentItemModel contentItemModel, DateTimeOffset publishOn, string fieldName)
		{
			// Same as the widget variant, but the content is written into the named field of the
			// given item instead of a zone.
			WebPageContentConverter.CreateContentItemField(webPageContentName, ContentContextProvider.CurrentWebsite.Id, contentItemModel.ContentKey, publishOn, fieldName);
		}

		protected void SaveItem(ContentItemModel contentItemModel, DateTimeOffset publishOn)
		{
			LogHelper.For(this).Debug($"{GetType()} SaveItem with item {contentItemModel.GetType()}");
			ContentCreatorHelper.SaveItem(contentItemModel, publishOn);
		}
	}
}
