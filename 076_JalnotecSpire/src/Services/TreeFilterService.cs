/*
 * Builds the filtered page tree for one website. FilterContent composes a query over PageState
 * rows that belong to the website or are shared content. It drops page types whose features are
 * disabled, keeps only published states in viewing mode, and then narrows by language, persona,
 * device, status and tag terms. FilterContentForTree runs that query and, when terms are given,
 * adds the ancestor nodes of every match, flagged "NonMatching", so each match still hangs from
 * its parents. Both paths attach each state's Page and latest PageVersion, fill in scheduling and
 * draft flags from the contexts, and return the result through SortPageStates.
 */
namespace Jalnotec.Spire.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Content;
	using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
	using Jalnotec.Core.SystemSetting.Groups.Catalog;
	using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Invoice.SystemSettings;
	using Jalnotec.Spire.Models;

	using Newtonsoft.Json.Linq;

	public partial class TreeFilterService : ITreeFilterService, IDependency
	{
		/// <summary>
		/// Read by FilterContent on every call, so the published-only restriction follows the
		/// current mode rather than the mode at construction.
		/// </summary>
		private readonly IContentModeProvider _contentModeProvider;
		/// <summary>
		/// These settings objects are only read by GetExcludedPageTypes, once per FilterContent
		/// call.
		/// </summary>
		private readonly CartSettings _cartSettings;
		private readonly StorefrontUserPermissionsSettings _storefrontUserPermissionsSettings;
		private readonly BudgetsAndOrderApprovalSettings _budgetsAndOrderApprovalSettings;
		private readonly RfqSettings _rfqSettings;
		private readonly OrderManagementGeneralSettings _orderManagementGeneralSettings;
		private readonly RequisitionsSettings _requisitionsSettings;
		private readonly InvoiceHistorySettings _invoiceHistorySettings;
		private readonly CheckoutSettings _checkoutSettings;
		private readonly CatalogGeneralSettings _catalogGeneralSettings;

		public TreeFilterService(
			IContentModeProvider contentModeProvider,
			CartSettings cartSettings,
			StorefrontUserPermissionsSettings storefrontUserPermissionsSettings,
			BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings,
			RfqSettings rfqSettings,
			OrderManagementGeneralSettings orderManagementGeneralSettings,
			RequisitionsSettings requisitionsSettings,
			InvoiceHistorySettings invoiceHistorySettings,
			CheckoutSettings checkoutSettings,
			CatalogGeneralSettings catalogGeneralSettings)
		{
			this._contentModeProvider = contentModeProvider;
			this._cartSettings = cartSettings;
			this._storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
			this._budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
			this._rfqSettings = rfqSettings;
			this._orderManagementGeneralSettings = orderManagementGeneralSettings;
			this._requisitionsSettings = requisitionsSettings;
			this._invoiceHistorySettings = invoiceHistorySettings;
			this._checkoutSettings = checkoutSettings;
			this._catalogGeneralSettings = catalogGeneralSettings;
		}

		/// <summary>
		/// Returns matching states plus any ancestors needed to draw them as a tree; with no terms
		/// it returns just the filtered states.
		/// </summary>
		public IEnumerable<PageStateModel> FilterContentForTree(IUnitOfWork unitOfWork, Guid websiteId, IList<TreeFilterModel> filterTerms)
		{
			var pageRepository = unitOfWork.GetRepository<Page>();
			// Materialized once because the list is enumerated several times below for ids and
			// lookups.
			var pageStates = this.FilterContent(unitOfWork, websiteId, filterTerms).ToList();
			if (filterTerms == null || filterTerms.Count == 0)
			{
				var pages = pageRepository.GetTableAsNoTracking().WhereContains(o => o.Id, pageStates.Select(p => p.PageId)).ToDictionary(o => o.Id);
				// Ordering by ModifiedOn descending before grouping makes FirstOrDefault pick each
				// page's most recently modified version, so each PageId maps to exactly one
				// version.
				var pageVersions = unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().WhereContains(o => o.PageId, pageStates.Select(p => p.PageId)).OrderByDescending(o => o.ModifiedOn).GroupBy(o => o.PageId).Select(o => o.FirstOrDefault()).ToDictionary(o => o.PageId);

				var results = pageStates.Select(o => this.ConvertToPageStateModel(o, pages, pageVersions)).ToArray();
				this.SetAdditionalDataBasedOnContext(unitOfWork, results);
				return this.SortPageStates(results);
			}

			// NodeIds of states that matched; a node in this set never needs to be fetched again
			// as an ancestor.
			var matches = pageStates.Select(o => o.NodeId).Distinct().ToHashSet();
			var neededNodeIds = new HashSet<Guid>();

			foreach (var pageState in pageStates)
			{
				// Root nodes have no ancestors to add.
				if (!pageState.ParentNodeId.HasValue)
				{
					continue;
				}

				// A matched parent is in the list itself and adds its own ancestors when its turn
				// comes, so nothing is collected here.
				if (matches.Contains(pageState.ParentNodeId.Value))
				{
					continue;
				}

				// A parent already collected means this branch's path was already parsed for a
				// sibling.
				if (neededNodeIds.Contains(pageState.ParentNodeId.Value))
				{
					continue;
				}

				// Path is split on commas and every entry must parse as a GUID. A malformed entry,
				// or an empty path (Split yields one empty string), aborts the whole call.
				// Example: path "A,B" with parent C adds A, B and then C.
				pageState.Path.Split(',').ToList().ForEach(
					o =>
					{
						if (!Guid.TryParse(
							o,
							out var guid))
						{
							throw new System.Exception($"The path '{pageState.Path}' on the pageState for nodeId '{pageState.NodeId}' was not of the form [guid],[guid],[guid]...");
						}

						if (!neededNodeIds.Contains(guid))
						{
							neededNodeIds.Add(guid);
						}
					});

				neededNodeIds.Add(pageState.ParentNodeId.Value);
			}

			// Nodes that already matched are left out, so each NodeId appears only once in the
			// result.
			neededNodeIds.ExceptWith(matches);
			// Ancestors are fetched with only the website-or-shared condition, so excluded page
			// types, the viewing-mode check and the filter terms never hide a needed parent.
			var additionalPageStates = (from o in unitOfWork.GetRepository<PageState>().GetTable() where neededNodeIds.Contains(o.NodeId) && (o.WebsiteId == websiteId || (o.WebsiteId == null && o.Type == "SharedContent")) select o).ToList();

			// Matched and ancestor states get separate Page and PageVersion lookups built the same
			// way as in the unfiltered branch.
			var matchingPages = pageRepository.GetTableAsNoTracking().WhereContains(o => o.Id, pageStates.Select(p => p.PageId)).ToDictionary(o => o.Id);
			var extraPages = pageRepository.GetTableAsNoTracking().WhereContains(o => o.Id, additionalPageStates.Select(p => p.PageId)).ToDictionary(o => o.Id);

			var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();
			var matchingPageVersions = pageVersionRepository.GetTableAsNoTracking().WhereContains(o => o.PageId, pageStates.Select(p => p.PageId)).OrderByDescending(o => o.ModifiedOn).GroupBy(o => o.PageId).Select(o => o.FirstOrDefault()).ToDictionary(o => o.PageId);
			var extraPageVersions = pageVersionRepository.GetTableAsNoTracking().WhereContains(o => o.PageId, additionalPageStates.Select(p => p.PageId)).OrderByDescending(o => o.ModifiedOn).GroupBy(o => o.PageId).Select(o => o.FirstOrDefault()).ToDictionary(o => o.PageId);

			// Matched states come first, then ancestors. Only the ancestors get the "NonMatching"
			// attribute, so callers can tell context rows from real hits.
			var combinedResults = pageStates.Select(o => this.ConvertToPageStateModel(o, matchingPages, matchingPageVersions)).Concat(additionalPageStates.Select(o => this.ConvertToPageStateModel(o, extraPages, extraPageVersions)).Select(
				o =>
				{
					o.Attributes.Add("NonMatching");
					return o;
				})).ToArray();
			this.SetAdditionalDataBasedOnContext(unitOfWork, combinedResults);

			return this.SortPageStates(combinedResults);
		}

		/// <summary>
		/// Groups children under their parent (a null ParentNodeId sorts before any value), then
		/// applies SortOrder within each parent.
		/// </summary>
		private IOrderedEnumerable<PageStateModel> SortPageStates(IEnumerable<PageStateModel> pageStates)
		{
			var results = pageStates.ToArray();
			// This step expects at most one shared model per NodeId; a second one would make
			// ToDictionary throw.
			var sharedNodes = results.Where(o => o.IsShared).ToDictionary(o => o.NodeId);
			// The descending bool key puts true first: it is true for nodes with no shared entry
			// or for the shared entry itself. When a NodeId has both shared and non-shared states,
			// the shared one is placed ahead.
			return results.OrderBy(o => o.ParentNodeId).ThenByDescending(o => !sharedNodes.ContainsKey(o.NodeId) || o.IsShared).ThenBy(o => o.SortOrder);
		}

		/// <summary>
		/// Returns an unexecuted query. Every filter below is ANDed onto it, while multiple terms
		/// of one kind are ORed inside their own filter.
		/// </summary>
		public IEnumerable<PageState> FilterContent(IUnitOfWork unitOfWork, Guid websiteId, IList<TreeFilterModel> filterTerms)
		{
			var results = unitOfWork.GetRepository<PageState>().GetTable().Where(o => o.WebsiteId == websiteId || (o.WebsiteId == null && o.Type == "SharedContent"));
			
			var excludedPageTypes = this.GetExcludedPageTypes();
			// The Contains filter is skipped entirely when every feature is enabled.
			if (excludedPageTypes.Any())
			{
				results = results.Where(o => !excludedPageTypes.Contains(o.Type));
			}
			
			if (this._contentModeProvider.CurrentContentMode == ContentMode.Viewing)
			{
				// Keeps states with at least one context whose PublishOn has passed; a context
				// with no PublishOn does not satisfy the comparison.
				results = results.Where(o => o.PageStateContexts.Any(p => p.PublishOn <= DateTimeOffset.Now));
			}

			// A null list skips all term filters. An empty list reaches them, but each one checks
			// its terms first and leaves the query unchanged.
			if (filterTerms != null)
			{
				results = this.AddLanguageFilters(results, filterTerms);
				results = this.AddMissingLanguageFilters(results, filterTerms);
				results = this.AddPersonaFilters(results, filterTerms);
				results = this.AddMissingPersonaFilters(results, filterTerms);
				results = this.AddDeviceFilters(results, filterTerms);
				results = this.AddMissingDeviceFilters(results, filterTerms);
				results = this.AddStatusFilters(results, filterTerms);
				results = this.AddTagFilters(results, filterTerms);
			}

			return results;
		}
		
		// Excludes page types whose features are turned off in the settings.
		private List<string> GetExcludedPageTypes()
		{
			var excludedPageTypes = new List<string>();
		
			// Local helper that appends to the list captured above whenever the setting passed in
			// is false.
			void AddIfFalse(string pageType, bool setting)
			{
				if (!setting)
				{
					excludedPageTypes.Add(pageType);
				}
			}

			var savedOrdersEnabled = this._cartSettings.SavedOrdersEnabled;
			AddIfFalse("SavedOrderListPage", savedOrdersEnabled);
			AddIfFalse("SavedOrderDetailsPage", savedOrdersEnabled);

			AddIfFalse("OrderUploadPage", this._cartSettings.OrderUploadEnabled);
			AddIfFalse("BudgetManagementPage", this._budgetsAndOrderApprovalSettings.BudgetManagementEnabled);
			
			var invoiceHistoryEnabled = this._invoiceHistorySettings.Enabled;
			AddIfFalse("InvoiceHistoryPage", invoiceHistoryEnabled);
			AddIfFalse("InvoiceDetailsPage", invoiceHistoryEnabled);

			var userAdministrationEnabled = this._storefrontUserPermissionsSettings.UserAdministrationEnabled;
			AddIfFalse("UserListPage", userAdministrationEnabled);
			AddIfFalse("UserSetupPage", userAdministrationEnabled);

			var rfqEnabled = this._rfqSettings.Enabled;
			AddIfFalse("RfqRequestQuotePage", rfqEnabled);
			AddIfFalse("RfqConfirmationPage", rfqEnabled);
			AddIfFalse("RfqMyQuotesPage", rfqEnabled);
			AddIfFalse("RfqQuoteDetailsPage", rfqEnabled);

			// Job quote pages need both flags. With RFQ off they are excluded even if
			// JobQuoteEnabled is true.
			var rfqJobQuoteEnabled = rfqEnabled && this._rfqSettings.JobQuoteEnabled;
			AddIfFalse("RfqJobQuotesPage", rfqJobQuoteEnabled);
			AddIfFalse("RfqJobQuoteDetailsPage", rfqJobQuoteEnabled);

			var vmiEnabled = this._orderManagementGeneralSettings.EnableVmi;
			AddIfFalse("VmiBinsPage", vmiEnabled);
			AddIfFalse("VmiBinDetailsPage", vmiEnabled);
			AddIfFalse("VmiLocationsPage", vmiEnabled);
			AddIfFalse("VmiLocationDetailsPage", vmiEnabled);
			AddIfFalse("VmiUsersPage", vmiEnabled);
			AddIfFalse("VmiDashboardPage", vmiEnabled);
			AddIfFalse("VmiOrderHistoryPage", vmiEnabled);
			AddIfFalse("VmiOrderDetailsPage", vmiEnabled);
			AddIfFalse("VmiReportingPage", vmiEnabled);

			var requisitionsEnabled = this._requisitionsSettings.Enabled;
			AddIfFalse("RequisitionsPage", requisitionsEnabled);
			AddIfFalse("RequisitionConfirmationPage", requisitionsEnabled);

			var onePageCheckoutEnabled = this._checkoutSettings.OnePageCheckout;
			AddIfFalse("OnePageCheckoutPage", onePageCheckoutEnabled);
			AddIfFalse("OnePageCheckoutConfirmationPage", onePageCheckoutEnabled);

			var enableSavedCreditCards = this._checkoutSettings.EnableSavedCreditCards;
			AddIfFalse("SavedPaymentsPage", enableSavedCreditCards);

			var brandsEnabled = this._catalogGeneralSettings.EnableBrands;
			AddIfFalse("BrandsPage", brandsEnabled);
			AddIfFalse("BrandDetailsPage", brandsEnabled);

			return excludedPageTypes;
		}

		/// <summary>
		/// Plain keys are language GUIDs, and keys with the "MISSING:" prefix are left to the next
		/// filter. Guid.Parse throws on any other key.
		/// </summary>
		private IQueryable<PageState> AddLanguageFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.Language && !o.Key.StartsWith("MISSING:")))
			{
				var languageIds = filterTerms.Where(o => o.Type == TreeFilterType.Language && !o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key)).ToArray();
				// Keeps a state if any of its contexts uses one of the selected languages; several
				// languages act as OR.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.LanguageId.HasValue && languageIds.Contains(p.LanguageId.Value)));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddMissingLanguageFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.Language && o.Key.StartsWith("MISSING:")))
			{
				var languageIds = filterTerms.Where(o => o.Type == TreeFilterType.Language && o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key.Replace("MISSING:", string.Empty))).ToArray();
				// A state with no contexts is excluded. Otherwise it is kept only when none of its
				// contexts uses a listed language. Example: "MISSING:X" keeps states that have
				// contexts but none in language X.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any() && !o.PageStateContexts.Any(p => p.LanguageId.HasValue && languageIds.Contains(p.LanguageId.Value)));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddPersonaFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.Persona && !o.Key.StartsWith("MISSING:")))
			{
				var personaIds = filterTerms.Where(o => o.Type == TreeFilterType.Persona && !o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key)).ToArray();
				// Works like the language filter, but matches on PersonaId.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.PersonaId.HasValue && personaIds.Contains(p.PersonaId.Value)));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddMissingPersonaFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.Persona && o.Key.StartsWith("MISSING:")))
			{
				var personaIds = filterTerms.Where(o => o.Type == TreeFilterType.Persona && o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key.Replace("MISSING:", string.Empty))).ToArray();
				// Unlike the language version, the state must have at least one context with a
				// persona set before the absence check applies.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.PersonaId.HasValue) && !o.PageStateContexts.Any(p => p.PersonaId != null && personaIds.Contains(p.PersonaId.Value)));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddDeviceFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.DeviceType && !o.Key.StartsWith("MISSING:")))
			{
				// Keys are lowered here, and the database value is lowered in the query, so device
				// names compare case-insensitively.
				var devices = filterTerms.Where(o => o.Type == TreeFilterType.DeviceType && !o.Key.StartsWith("MISSING:")).Select(o => o.Key.ToLower()).ToArray();
				// Contexts with a null or empty DeviceType never match.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.DeviceType != null && p.DeviceType != string.Empty && devices.Contains(p.DeviceType.ToLower())));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddMissingDeviceFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.DeviceType && o.Key.StartsWith("MISSING:")))
			{
				var deviceTypes = filterTerms.Where(o => o.Type == TreeFilterType.DeviceType && o.Key.StartsWith("MISSING:")).Select(o => o.Key.Replace("MISSING:", string.Empty).ToLower()).ToArray();
				// The state needs at least one context with a non-empty device type, and none of
				// its contexts may be among the listed types.
				pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.DeviceType != null && p.DeviceType != string.Empty) && !o.PageStateContexts.Any(p => p.DeviceType != null && deviceTypes.Contains(p.DeviceType.ToLower())));
			}

			return pageStateQuery;
		}

		private IQueryable<PageState> AddStatusFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			if (filterTerms.Any(o => o.Type == TreeFilterType.PageStatus))
			{
				// Each status flag is set when any PageStatus term's key matches that status name.
				var unpublished = filterTerms.Where(o => o.Type == TreeFilterType.PageStatus).Any(o => o.Key.EqualsIgnoreCase(TreeFilterStatusType.Unpublished.ToString()));
				var waitingForApproval = filterTerms.Where(o => o.Type == TreeFilterType.PageStatus).Any(o => o.Key.EqualsIgnoreCase(TreeFilterStatusType.WaitingForApproval.ToString()));
				var published = filterTerms.Where(o => o.Type == TreeFilterType.PageStatus).Any(o => o.Key.EqualsIgnoreCase(TreeFilterStatusType.Published.ToString()));

				if (unpublished || waitingForApproval)
				{
					// Unpublished and waiting-for-approval are ORed together. Published, if also
					// present, is ANDed on top. Example: Unpublished plus Published keeps states
					// that have an unpublished context and also a context published by now.
					pageStateQuery = pageStateQuery.Where(o => (unpublished && o.PageStateContexts.Any(p => p.IsUnpublished)) || (waitingForApproval && o.PageStateContexts.Any(p => p.IsWaitingForApproval)));
				}

				if (published)
				{
					// A context whose scheduled FuturePublishOn has already passed counts as
					// published too.
					pageStateQuery = pageStateQuery.Where(o => o.PageStateContexts.Any(p => p.PublishOn <= DateTimeProvider.Current.Now) || o.PageStateContexts.Any(p => p.FuturePublishOn <= DateTimeProvider.Current.Now));
				}
			}

			return pageStateQuery;
		}

		private void SetAdditionalDataBasedOnContext(IUnitOfWork unitOfWork, IEnumerable<PageStateModel> pageStates)
		{
			// One timestamp is taken so both queries and the loop compare against the same
			// instant.
			var nowDate = DateTimeProvider.Current.Now;

			// Loads every context across the table that is scheduled, pending approval or
			// unpublished, not just those for the given states, keyed by PageStateId.
			var pageStateContexts = unitOfWork.GetRepository<PageStateContext>().GetTableAsNoTracking()
				.Where(o => o.FuturePublishOn > nowDate || o.RollbackOn > nowDate || o.IsWaitingForApproval || o.IsUnpublished)
				.GroupBy(o => o.PageStateId)
				.ToDictionary(o => o.Key, o => o);

			var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();
			// Pages where every version has a null PublishOn; the dictionary is used only as a set
			// of ids.
			var draftPageIds = pageVersionRepository.GetTableAsNoTracking()
				.GroupBy(o => o.PageId)
				.Where(o => o.All(v => v.PublishOn == null))
				.Select(o => o.Key)
				.ToDictionary(o => o);

			foreach (var pageState in pageStates)
			{
				// States without a qualifying context keep whatever values the conversion step
				// gave them.
				if (pageStateContexts.TryGetValue(pageState.Id, out var values))
				{
					// Takes the latest of all FuturePublishOn and RollbackOn values in the group,
					// ignoring nulls. Example: tomorrow's publish and next week's rollback give
					// next week.
					pageState.FuturePublishOn =
						values.SelectMany(p => new[] { p.FuturePublishOn, p.RollbackOn })
							.Max(p => p);
					pageState.IsWaitingForApproval = values.Any(o => o.IsWaitingForApproval);
					pageState.IsDraftPage = values.Any(o => o.IsUnpublished);
					if (pageState.PageId.HasValue)
					{
						// NeverPublished is set only for states that reached this branch and have
						// a page.
						pageState.NeverPublished = draftPageIds.ContainsKey(pageState.PageId.Value);
					}
				}
			}
		}

		private IQueryable<PageState> AddTagFilters(IQueryable<PageState> pageStateQuery, IList<TreeFilterModel> filterTerms)
		{
			// Tag terms carry their text in Value, not Key.
			var tags = filterTerms.Where(o => o.Type == TreeFilterType.Tag).ToList();
			
			if (!tags.Any())
			{
				return pageStateQuery;
			}
			
			var tagExpressions = new List<System.Linq.Expressions.Expression<Func<PageVersion, bool>>>();
			foreach (var tag in tags) 
			{
				// A PATINDEX pattern: "[[]" matches a literal bracket after "tags":, and "[^:]"
				// requires a character other than a colon after the quoted value, so a JSON
				// property name with the same text does not count. The pattern variable is
				// declared inside the loop, so each lambda captures its own tag.
				var pattern = $"%\"tags\":[[]%\"{tag.Value}\"[^:]%";
				tagExpressions.Add(p => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(pattern, p.Value) > 0);
			}
		
			// All tag predicates are folded into one expression with OrElse, so a page matching
			// any selected tag passes.
			var tagsCombinedExpression = tagExpressions.Aggregate((x, y) => x.OrElse(y));
	
			// Only the page's most recently modified version is searched. A page with no versions,
			// or a state without a page, yields no match and is dropped.
			return pageStateQuery.Where(o => o.Page.PageVersions
				.OrderByDescending(p => p.ModifiedOn)
				.Take(1)
				.AsQueryable()
				.Any(tagsCombinedExpression));
		}
	}
}
