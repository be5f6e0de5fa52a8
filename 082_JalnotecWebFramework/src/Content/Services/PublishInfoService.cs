namespace Jalnotec.WebFramework.Content.Services
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.WebFramework.Content.Models;
	using Jalnotec.WebFramework.Content.Services.Interfaces;

	#endregion

	public class PublishInfoService : BaseContentService, IPublishInfoService, IDependency
	{
		/// <summary>
		/// This cache is static, so it is shared across requests and threads. Because the reference
		/// is weak, the dictionary can be collected before its five seconds are up.
		/// </summary>
		private static readonly AgeLimitedWeakReference<Dictionary<Guid, string>> LanguageDescriptionById =
			new AgeLimitedWeakReference<Dictionary<Guid, string>>(TimeSpan.FromSeconds(5));

		public PublishInfoService(IUnitOfWorkFactory unitOfWorkFactory)
			: base(unitOfWorkFactory)
		{
		}

		/// <summary>
		/// Finds the publish dates.
		/// </summary>
		/// <param name="contentKey">The content key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false)
		{
			return this.FindDatesForContentKey(contentKey, afterDateTime, excludeSharedFieldsForMultipleVariants);
		}

		/// <summary>
		/// Finds the publish dates that are not rollback related.
		/// </summary>
		/// <param name="contentKey">The content key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindNonrollbackPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false)
		{
			return this.FindDatesForContentKey(contentKey, afterDateTime, excludeSharedFieldsForMultipleVariants, (o => o.IsRollback == false), (o => o.IsRollback == false));
		}

		/// <summary>
		/// Finds the publish dates that are rollback related.
		/// </summary>
		/// <param name="contentKey">The content key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindRollbackPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false)
		{
			return this.FindDatesForContentKey(contentKey, afterDateTime, excludeSharedFieldsForMultipleVariants, (o => o.IsRollback == true), (o => o.IsRollback == true));
		}

		/// <summary>
		/// Finds the dates for content key.
		/// </summary>
		/// <param name="contentKey">The content key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		/// <param name="fieldExpression">The field expression.</param>
		/// <param name="contentItemExpression">The content item expression.</param>
		private IEnumerable<DateTimeOffset> FindDatesForContentKey(int contentKey, DateTimeOffset? afterDateTime, bool excludeSharedFieldsForMultipleVariants, System.Linq.Expressions.Expression<Func<ContentItemField, bool>> fieldExpression = null, System.Linq.Expressions.Expression<Func<ContentItem, bool>> contentItemExpression = null)
		{
			var contentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
			// A template content key never has publish dates of its own, so an empty sequence is
			// returned before any page validation runs.
			if (contentItemRepository.GetTableAsNoTracking().Any(o => o.ContentKey == contentKey && o.IsTemplate))
			{
				return Array.Empty<DateTimeOffset>();
			}

			var variantKey = contentItemRepository.GetVariantKeyForContentKey(contentKey);
			var hasMultipleVariants = contentItemRepository.HasMultipleVariants(variantKey);

			this.ValidateContentKeyIsForPage(contentItemRepository, contentKey);

			// With no lower bound given, 1900-01-01 UTC acts as the floor, so every stored publish
			// date after it is returned.
			afterDateTime = afterDateTime ?? new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero);

			var contentItemsQuery = contentItemRepository.PageWithChildren(contentKey);
			var contentItemsWithDate = contentItemsQuery.Where(o => o.PublishOn != null && o.PublishOn > afterDateTime);
			if (contentItemExpression != null)
			{
				contentItemsWithDate = contentItemsWithDate.Where(contentItemExpression);
			}

			var ownerdates = contentItemsWithDate.Select(o => o.PublishOn.Value).Distinct();

			// Field dates are taken from every item returned by PageWithChildren, not only from
			// the page row itself.
			var childQuery = this.UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking()
				.Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey));
			childQuery = childQuery.Where(o => o.PublishOn != null && o.PublishOn > afterDateTime);
			if (fieldExpression != null)
			{
				childQuery = childQuery.Where(fieldExpression);
			}

			// Shared fields are dropped only when the caller asks and the page's variant group
			// really has more than one variant. For a single variant the flag has no effect.
			if (hasMultipleVariants && excludeSharedFieldsForMultipleVariants)
			{
				childQuery = childQuery.Where(x => !x.IsSharedField);
			}

			var childdates = childQuery.Select(p => p.PublishOn.Value);

			// Owner dates were de-duplicated but field dates were not, so Distinct runs again
			// after the merge. A page item and one of its fields both publishing at the same
			// moment yield that date once.
			return ownerdates.Concat(childdates).Distinct().OrderBy(o => o);
		}

		/// <summary>
		/// Find all publish dates associated with a content variant.
		/// </summary>
		/// <param name="variantKey">The variant key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindAllPublishDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null)
		{
			return this.FindDatesForVariantKey(variantKey, afterDateTime, false, false);
		}

		/// <summary>
		/// Find all dates that occur in the future for a given content variant.
		/// </summary>
		/// <param name="variantKey">The variant key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindScheduledPublishDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null)
		{
			// Despite the name, this uses the same 1900 floor when afterDateTime is null. It only
			// drops rollback dates; it does not limit results to the future.
			return this.FindDatesForVariantKey(variantKey, afterDateTime, false, true);
		}

		/// <summary>
		/// Find all rollback dates that occur in the future for a given content variant.
		/// </summary>
		/// <param name="variantKey">The variant key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		public IEnumerable<DateTimeOffset> FindScheduledRollbackDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null)
		{
			return this.FindDatesForVariantKey(variantKey, afterDateTime, true, false);
		}

		/// <summary>
		/// Finds the dates for variant key.
		/// </summary>
		/// <param name="variantKey">The variant key.</param>
		/// <param name="afterDateTime">The after date time.</param>
		/// <param name="excludePublishes">if set to <c>true</c> [exclude publishes].</param>
		/// <param name="excludeRollbacks">if set to <c>true</c> [exclude rollbacks].</param>
		/// <exception cref="System.ArgumentException">excludePublishes and excludeRollbacks may not both be true.</exception>
		private IEnumerable<DateTimeOffset> FindDatesForVariantKey(int variantKey, DateTimeOffset? afterDateTime, bool excludePublishes, bool excludeRollbacks)
		{
			afterDateTime = afterDateTime ?? new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero);

			// Excluding both publishes and rollbacks would filter out every row, so the call is
			// rejected rather than quietly returning nothing.
			if (excludePublishes && excludeRollbacks)
			{
				throw new ArgumentException("excludePublishes and excludeRollbacks may not both be true.");
			}

			IContentItemRepository contentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();

			var variantsQuery = contentItemRepository.GetVariants(variantKey).Select(o => o.ContentKey);
			// Items are matched on PageContentKey, which covers every item sitting on any page in
			// the variant group. Fields are matched on ContentKey, which only covers the variant
			// rows themselves.
			var contentItemsQuery = contentItemRepository.GetTableAsNoTracking().Where(o => variantsQuery.Contains(o.PageContentKey))
				.Where(o => o.PublishOn != null && o.PublishOn > afterDateTime);
			if (excludePublishes)
			{
				contentItemsQuery = contentItemsQuery.Where(o => o.IsRollback);
			}

			if (excludeRollbacks)
			{
				contentItemsQuery = contentItemsQuery.Where(o => o.IsRollback == false);
			}

			var ownerdates = contentItemsQuery.Select(o => o.PublishOn.Value).Distinct();

			var childQuery = UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking()
				.Where(o => variantsQuery.Contains(o.ContentKey));
			childQuery = childQuery
				.Where(o => o.PublishOn != null && o.PublishOn > afterDateTime);
			if (excludePublishes)
			{
				childQuery = childQuery.Where(o => o.IsRollback);
			}

			if (excludeRollbacks)
			{
				childQuery = childQuery.Where(o => o.IsRollback == false);
			}

			var childdates = childQuery.Select(o => o.PublishOn.Value);

			return ownerdates.Concat(childdates).Distinct().OrderBy(o => o);
		}

		/// <summary>
		/// Gets the modified contexts.
		/// </summary>
		/// <param name="contentKey">The content key.</param>
		/// <param name="publishedDateTime">The published date time.</param>
		/// <param name="getSharedFields">if set to <c>true</c> [get shared fields].</param>
		/// <param name="getNonSharedFields">if set to <c>true</c> [get non shared fields].</param>
		public IList<ModifiedContextModel> GetModifiedContexts(int contentKey, DateTimeOffset? publishedDateTime = null, bool getSharedFields = true, bool getNonSharedFields = true)
		{
			// Excluding both shared and non-shared fields leaves no field to report, so an empty
			// list is returned without touching the database.
			if (!getSharedFields && !getNonSharedFields)
			{
				return new List<ModifiedContextModel>();
			}

			IContentItemRepository contentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
			this.ValidateContentKeyIsForPage(contentItemRepository, contentKey);

			var contentItemsQuery = publishedDateTime != null
				? this.FindPublishedContentItemsOnPageQuery(contentKey, publishedDateTime.Value)
				: this.FindCurrentContentItemsOnPageQuery(contentKey);

			IContentItemFieldRepository contentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
			var fieldQuery = contentItemFieldRepository.GetTable();
			if (!getSharedFields)
			{
				fieldQuery = fieldQuery.Where(o => !o.IsSharedField);
			}

			if (!getNonSharedFields)
			{
				fieldQuery = fieldQuery.Where(o => o.IsSharedField);
			}

			// When publishedDateTime is null this compares PublishOn with null, which selects
			// contextual fields that are still unpublished.
			fieldQuery = fieldQuery.Where(o => o.PublishOn == publishedDateTime && o.FieldType == FieldType.Contextual.ToString());

			var pagedContentItemFields = contentItemFieldRepository.GetPagedContentItemFields(fieldQuery, contentItemsQuery.Select(o => o.ContentKey).ToList());

			var pagedModifiedContextModels = pagedContentItemFields.Select(o => new ModifiedContextModel
			{
				Key = contentKey,
				LanguageId = o.LanguageId.Value,
				DeviceType = o.DeviceType,
				PersonaName = o.Persona?.Name,
				PersonaId = o.PersonaId.Value,
				WasSubmittedForApproval = o.SubmittedForApprovalOn.HasValue,
				ModifiedOn = o.ModifiedOn,
				ModifiedBy = o.ModifiedBy
			});

			var contexts = new List<ModifiedContextModel>();
			foreach (var model in pagedModifiedContextModels)
			{
				// Fields are grouped into one model for each language, device and persona. The
				// first field seen supplies the modification details for that group.
				var existingModel = contexts.FirstOrDefault(o => o.LanguageId == model.LanguageId && o.DeviceType == model.DeviceType && o.PersonaId == model.PersonaId);

				if (existingModel == null)
				{
					contexts.Add(model);
				}
				else
				{
					// A group counts as submitted for approval only when every one of its fields
					// was submitted. A single unsubmitted field clears the flag for the whole
					// group.
					if (existingModel.WasSubmittedForApproval && !model.WasSubmittedForApproval)
					{
						existingModel.WasSubmittedForApproval = false;
					}
				}
			}

			// The language lookup is shared by all instances and kept for about five seconds. When
			// it has expired or been collected, it is reloaded in full.
			if (!LanguageDescriptionById.TryGetTarget(out var languageDescriptionById))
			{
				LanguageDescriptionById.SetTarget(languageDescriptionById = UnitOfWork.GetRepository<Language>().GetTableAsNoTracking().Select(item => new { item.Id, item.Description }).ToDictionary(item => item.Id, item => item.Description));
			}

			foreach (var context in contexts)
			{
				// A language with no description in the lookup keeps its model's
				// LanguageDescription unchanged.
				if (languageDescriptionById.TryGetValue(context.LanguageId, out var languageDescription))
				{
					context.LanguageDescription = languageDescription;
				}
			}

			return contexts;
		}

		/// <summary>
		/// Determines whether [is content item published] [the specified key].
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// 	<c>true</c> if [is content item published] [the specified key]; otherwise, <c>false</c>.
		/// </returns>
		public bool LayoutIsPublished(int key)
		{
			var contentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
			// For a variant key, only shared general fields are checked. A field with no PublishOn
			// means the layout is not fully published.
			if (this.IsVariantKey(key))
			{
				var contentItemsQuery = contentItemRepository.GetVariants(key);
				var unpublishedFields = this.UnitOfWork.GetRepository<ContentItemField>().GetTable().Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey) && o.IsSharedField && o.FieldType == FieldType.General.ToString() && o.PublishOn == null);
				return !unpublishedFields.Any();
			}

			this.ValidateContentKeyIsForPage(contentItemRepository, key);
			// For a page key, every item on the page needs a PublishOn. An empty page counts as
			// published.
			return !contentItemRepository.GetTable().Any(o => o.PageContentKey == key && o.PublishOn == null);
		}

		/// <summary>
		/// Determines whether the specified key has published date.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="publishedDateTime">The published date time.</param>
		/// <returns>
		/// 	<c>true</c> if the specified key has published date; otherwise, <c>false</c>.
		/// </returns>
		public bool HasPublishedDate(int key, DateTimeOffset publishedDateTime, bool excludeSharedFieldsForMultipleVariants = false)
		{
			if (!this.IsVariantKey(key))
			{
				// Page keys compare against every publish date after 1900, including rollback
				// dates.
				return this.FindPublishDates(key, null, excludeSharedFieldsForMultipleVariants).Any(o => o == publishedDateTime);
			}

			// Variant keys compare against non-rollback dates only, and the exclude flag is
			// ignored here.
			return this.FindScheduledPublishDatesForContentVariants(key).Any(o => o == publishedDateTime);
		}

		/// <summary>
		/// Finds the next future publish date.
		/// A future publish date is a publish date that is in the future compared to current datetime (from DateTimeProvider).
		/// </summary>
		/// <returns>The next future publish date.</returns>
		public DateTimeOffset? FindNextFuturePublishDate()
		{
			var repository = this.ContentItemRepository;
			// The union merges item dates and field dates, and Min takes the earliest date later
			// than now. Null is returned when nothing is scheduled.
			var minFutureDate = repository.GetTableAsNoTracking()
				.Where(o => o.PublishOn > DateTimeProvider.Current.Now)
				.Select(o => o.PublishOn)
				.Union(
					this.UnitOfWork.GetRepository<ContentItemField>()
						.GetTableAsNoTracking()
						.Where(o => o.PublishOn > DateTimeProvider.Current.Now)
						.Select(o => o.PublishOn))
				.Min();

			return minFutureDate;
		}
	}
}
