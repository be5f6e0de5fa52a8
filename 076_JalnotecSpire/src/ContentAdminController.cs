/*
 * Serves the content-admin endpoints behind the CMS editing shell. These cover page tree filters
 * and page states, adding, saving, reordering, deleting and publishing pages and variants, version
 * history, the shell's language, persona and device context, content export, and AI-generated
 * metadata and social posts. Each action takes a fresh unit of work from the factory and reads the
 * current website and language from SiteContext.Current. Most write actions first check one flag
 * from permissionsService and return 403 with a message. Shared state is the static SystemUris
 * set, loaded once, and the tree-filter list, cached per website for two minutes. Both AI actions
 * build their prompt from ExtractPageContentByUrl and then call the OptiGPT client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.OptiAI;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Spire.Models;
using Jalnotec.Spire.Services;
using Jalnotec.Spire.Services.Parameters;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.Websites.Services;
using Jalnotec.Websites.Services.Parameters;
using Newtonsoft.Json.Linq;
using Optimizely.OptiGPT.Client;
using Optimizely.OptiGPT.Client.Core;

namespace Jalnotec.Spire
{
	/// <summary>
	/// Provides actions for interacting with the content.
	/// </summary>
	/// <remarks>Uses the URL path <c>api/internal/contentAdmin</c></remarks>
	[RoutePrefix("api/internal/contentAdmin")]
	[ApiAuthorizationRequired(new[] { "CMS_ContentEditor", "CMS_ContentDeveloper", "CMS_SiteEditor", "CMS_Publisher", "CMS_SystemAdmin" })]
	public class ContentAdminController : ApiController
	{
		private readonly IUnitOfWorkFactory unitOfWorkFactory;
		private readonly ICacheManager cacheManager;
		private readonly IPageService pageService;
		private readonly ISiteContextService siteContextService;
		private readonly ITreeFilterService treeFilterService;
		private readonly IContentModeProvider contentModeProvider;
		private readonly IMobiusThemeService mobiusThemeService;
		private readonly ICatalogPathBuilder catalogPathBuilder;
		private readonly IPermissionsService permissionsService;
		// Only its EnableMobileApp flag is read, and only by ShellContext.
		private readonly SiteConfigurationsGeneralSettings websiteSettings;
		private readonly IVariantService variantService;
		private readonly IWebsiteService websiteService;
		private readonly ISystemStorageProvider systemStorageProvider;
		private readonly IContentImportExportService contentImportExportService;
		private readonly IPageStateService pageStateService;
		private readonly IOptiAISettings optiAISettings;
		private readonly IRetrievePageService retrievePageService;
		private readonly IMetaDataGenerationService metaDataGenerationService;

		public ContentAdminController(
			IUnitOfWorkFactory unitOfWorkFactory,
			ICacheManager cacheManager,
			IPageService pageService,
			ISiteContextServiceFactory siteContextServiceFactory,
			ITreeFilterService treeFilterService,
			IContentModeProvider contentModeProvider,
			IMobiusThemeService mobiusThemeService,
			ICatalogPathBuilder catalogPathBuilder,
			IPermissionsService permissionsService,
			SiteConfigurationsGeneralSettings websiteSettings,
			IVariantService variantService,
			IWebsiteService websiteService,
			ISystemStorageProvider systemStorageProvider,
			IContentImportExportService contentImportExportService,
			IPageStateService pageStateService,
			IOptiAISettings optiAISettings,
			IRetrievePageService retrievePageService,
			IMetaDataGenerationService metaDataGenerationService)
		{
			this.unitOfWorkFactory = unitOfWorkFactory;
			this.cacheManager = cacheManager;
			this.pageService = pageService;
			this.treeFilterService = treeFilterService;
			this.contentModeProvider = contentModeProvider;
			this.mobiusThemeService = mobiusThemeService;
			this.catalogPathBuilder = catalogPathBuilder;
			this.permissionsService = permissionsService;
			this.websiteSettings = websiteSettings;
			this.variantService = variantService;
			this.websiteService = websiteService;
			this.systemStorageProvider = systemStorageProvider;
			this.contentImportExportService = contentImportExportService;
			this.pageStateService = pageStateService;
			this.optiAISettings = optiAISettings;
			this.retrievePageService = retrievePageService;
			this.metaDataGenerationService = metaDataGenerationService;
			// The site context service is obtained once per controller instance. ShellContext and
			// UpdateShellContext use it to force the persona, device type and language for later
			// requests.
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		/// <summary>
		/// Checks if the current user is authenticated. HTTP GET <c>api/internal/contentAdmin/checkAuthentication</c>
		/// </summary>
		/// <remarks>
		/// Returns <see cref="StatusCodes.Status200OK"/> when authenticated. Otherwise <see cref="StatusCodes.Status401Unauthorized"/>
		/// </remarks>
		/// <returns>HTTP Status code <see cref="StatusCodes.Status200OK"/></returns>
		[Route("CheckAuthentication", Name = "CheckAuthenticationV2")]
		[HttpGet]
		public IHttpActionResult CheckAuthentication()
		{
			// The class-level ApiAuthorizationRequired attribute does the checking. Reaching this
			// body means the caller already passed it, so an empty 200 is the whole answer.
			return Ok();
		}

		[Route("SaveTheme", Name = "SaveThemeV2")]
		[ResponseType(typeof(List<PageModel>))]
		[HttpPost]
		public async Task<IHttpActionResult> SaveThemeAsync([FromBody] IDictionary<string, object> theme, CancellationToken cancellationToken)
		{
			// Editing the theme needs the global style guide permission, not a page-level one.
			if (!this.permissionsService.GetPermissions().CanEditGlobalStyleGuide)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to edit theme");
			}

			// The posted dictionary is serialized back to a JSON string, because the theme service
			// stores the theme as text. The action then answers 204 with no body.
			string themeString = Newtonsoft.Json.JsonConvert.SerializeObject(theme);
			await this.mobiusThemeService.SaveThemeAsync(this.unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current, themeString, cancellationToken);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		[Route("TreeFilters", Name = "TreeFiltersV2")]
		[ResponseType(typeof(TreeFilterCollectionModel))]
		[HttpGet]
		public IHttpActionResult TreeFilters(string query)
		{
			// The query is split on single spaces, and ItemMatchesQueryTerms requires every term
			// to match. Two spaces in a row give an empty term, which is an empty regex, and that
			// matches anything, so it does not narrow the results.
			var queryTerms = query.Split(' ');

			// The full filter list comes from the two-minute cache and is filtered in memory on
			// each call.
			var filters = this.GetTreeFilters(this.unitOfWorkFactory.GetUnitOfWork(), this.cacheManager, SiteContext.Current).Where(o => ItemMatchesQueryTerms(queryTerms, o)).ToList();
			// At most 12 filters are returned, but TotalResults counts every match. For example,
			// 30 matching filters give 12 items with TotalResults 30.
			const int numberToReturn = 12;

			return this.Ok(new TreeFilterCollectionModel { Filters = filters.Take(numberToReturn), TotalResults = filters.Count() });
		}

		[Route("PageStates", Name = "PageStatesV2")]
		[ResponseType(typeof(IList<PageStateModel>))]
		[HttpPost]
		public IHttpActionResult PageStates([FromBody] TreeFilterModel[] filters)
		{
			// The tree service receives the filters unchanged, scoped to the current website's id.
			var treeContent = this.treeFilterService.FilterContentForTree(this.unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current.WebsiteDto.Id, filters);

			return this.Ok(treeContent);
		}

		[Route("AddPage", Name = "AddPageV2")]
		[ResponseType(typeof(PageModel))]
		[HttpPost]
		public IHttpActionResult AddPage([FromBody] PageModel page, bool isVariant = false)
		{
			// The permission checked depends on isVariant. A plain page needs CanCreatePage and a
			// variant needs CanCreateVariant; in each case the other flag is not consulted.
			if (!this.permissionsService.GetPermissions().CanCreatePage && !isVariant)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to add page");
			}

			if (!this.permissionsService.GetPermissions().CanCreateVariant && isVariant)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to create variant");
			}

			// A failed add still answers 200, with Success = false in the body, so clients must
			// inspect the body rather than the status.
			if (!this.pageService.AddPage(this.unitOfWorkFactory.GetUnitOfWork(), page, isVariant))
			{
				return this.Ok(new { Success = false });
			}

			return this.Ok(new { });
		}

		[Route("SavePage", Name = "SavePageV2")]
		[ResponseType(typeof(PageModel))]
		[HttpPost]
		public IHttpActionResult SavePage([FromBody] PageModel page, bool isVariant = false)
		{
			// Saving a page is gated by the widget-editing permission.
			if (!this.permissionsService.GetPermissions().CanEditWidget)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to edit page");
			}

			// urlSegment holds one value per language id. If any of them equals a reserved route
			// from SystemUris, ignoring case, the save is refused before anything is written.
			if (page.TranslatableFields.TryGetValue("urlSegment", out var fields)
				&& fields.Values.Any(v => SystemUris.Contains(v as string)))
			{
				return new System.Web.Http.Results.BadRequestErrorMessageResult("urlSegment has reserved system value", this);
			}

			var result = this.pageService.SavePage(this.unitOfWorkFactory.GetUnitOfWork(), page, isVariant, null, false);

			// Duplicate name and duplicate URL come back as 200 with Success = false and a flag
			// saying which one clashed, so the editor can show the matching message.
			if (result == SavePageResult.DuplicateName || result == SavePageResult.DuplicateUrl)
			{
				return this.Ok(new { Success = false, DuplicateName = result == SavePageResult.DuplicateName, DuplicateUrl = result == SavePageResult.DuplicateUrl });
			}

			if (result == SavePageResult.Success)
			{
				return this.Ok(new { });
			}

			// Any SavePageResult other than the three handled above throws, so a new result value
			// must get a branch here.
			throw new Exception("Did not handle result of " + result + " from SavePage");
		}

		[Route("MakeDefaultVariant", Name = "MakeDefaultVariantV2")]
		[ResponseType(typeof(PageModel))]
		[HttpPost]
		public IHttpActionResult MakeDefaultVariant([FromBody] Guid pageId)
		{
			if (!this.permissionsService.GetPermissions().CanCreateVariant)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to create variant");
			}

			// Promoting a variant to default is gated by the same CanCreateVariant flag used for
			// creating variants.
			this.pageService.MakeDefaultVariant(this.unitOfWorkFactory.GetUnitOfWork(), pageId);

			return this.Ok(new { });
		}

		[Route("PublishPages", Name = "PublishPagesV2")]
		[HttpPost]
		public IHttpActionResult PublishPages([FromBody] PublishPageModel publishInfo, CancellationToken cancellationToken)
		{
			// A body that could not be bound arrives as null and gets a 400. Otherwise the
			// service's publish result is returned as is.
			if (publishInfo == null)
			{
				return this.BadRequest();
			}

			var publishResult = this.pageService.PublishPages(this.unitOfWorkFactory.GetUnitOfWork(), publishInfo);

			return this.Ok(publishResult);
		}

		[Route("DeletePage/{nodeId}", Name = "DeletePageV2")]
		[HttpPost]
		public IHttpActionResult DeletePage([FromUri] Guid nodeId)
		{
			if (!this.permissionsService.GetPermissions().CanDeletePage)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to delete page");
			}

			// One unit of work serves the tree walk, the layout check and the delete statement.
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			var nodeRepository = unitOfWork.GetRepository<Node>();
			var ids = new List<Guid>();

			// Walks the tree depth first and adds each node only after all its descendants. For a
			// node A with child B, whose child is C, the list becomes C, B, A. Each visited node
			// costs one child query.
			void addIds(Guid id)
			{
				foreach (var item in nodeRepository.GetTable().Where(o => o.ParentId == id))
				{
					addIds(item.Id);
				}

				ids.Add(id);
			}

			var node = nodeRepository.Get(nodeId);
			if (node != null)
			{
				// Only the layout check below can stop a delete of an existing node. An unknown
				// nodeId skips everything and still answers 200.
				if (node.Type == "Layout") // If this is a layout page, make sure there are no pages pointing to it before deleting.
				{
					var pageRepository = unitOfWork.GetRepository<Page>();
					var layoutPage = pageRepository.GetTableAsNoTracking().FirstOrDefault(o => o.NodeId == nodeId);
					// If any page uses this layout as its LayoutPageId, nothing is deleted and the
					// response is 200 with Error = true.
					if (pageRepository.GetTableAsNoTracking().Any(o => o.LayoutPageId == layoutPage.Id))
					{
						return this.Ok(new { Error = true });
					}
				}

				addIds(node.Id);

				// Builds one DELETE statement per collected id, joined by newlines, and runs them
				// in a single call. Because of the order from addIds, descendants come before
				// their ancestors.
				unitOfWork.DataProvider.SqlExecuteNonQuery(string.Join(Environment.NewLine, ids.Select(o => $"DELETE FROM [content].[Node] WHERE Id = '{o}';")), null, 90, true);
			}

			return this.Ok();
		}

		[Route("DeleteVariant/{nodeId}/page/{pageId}", Name = "DeleteVariantV2")]
		[HttpPost]
		public IHttpActionResult DeleteVariant([FromUri] Guid nodeId, [FromUri] Guid pageId)
		{
			// Deleting a variant also requires delete page
			if (!this.permissionsService.GetPermissions().CanDeletePage || !this.permissionsService.GetPermissions().CanCreateVariant)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to delete variant");
			}

			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// The variant service removes the variant identified by both the node and the page id.
			this.variantService.DeleteVariant(unitOfWork, nodeId, pageId);

			return this.Ok();
		}

		[Route("Categories", Name = "CategoriesV2")]
		[HttpGet]
		public IHttpActionResult Categories()
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// The default language is passed to the path builder, so every category URL is built
			// for that language.
			var defaultLanguage = unitOfWork.GetTypedRepository<LanguageRepository>().GetDefault();

			// Categories are filtered by website in the database, then materialized with ToList
			// before the projection. MakeCatalogUrlPath is a C# method that Entity Framework
			// cannot translate to SQL. Sorting by ShortDescription then happens in memory.
			var items = unitOfWork.GetRepository<Category>().GetTableAsNoTracking()
					.Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id).ToList().Select(o =>
					new
					{
						o.Id,
						o.ShortDescription,
						o.ParentId,
						Url = this.catalogPathBuilder.MakeCatalogUrlPath(o, defaultLanguage),
					})
				.OrderBy(o => o.ShortDescription);
			return this.Ok(items);
		}

		[Route("Brands", Name = "BrandsV2")]
		[HttpGet]
		public IHttpActionResult Brands()
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

			// Brands are materialized before the projection for the same reason, since
			// MakeBrandDetailUrlPath runs in memory. The brand query has no website filter.
			var items = unitOfWork.GetRepository<Brand>().GetTableAsNoTracking().ToList()
					.Select(o => new { o.Id, o.Name, Url = this.catalogPathBuilder.MakeBrandDetailUrlPath(o, null, null) })
				.OrderBy(o => o.Name);
			return this.Ok(items);
		}

		[Route("ShellContext", Name = "ShellContextV2")]
		[HttpGet]
		public IHttpActionResult ShellContext()
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// Re-applies the mode the provider already reports as current.
			this.contentModeProvider.SwitchMode(this.contentModeProvider.CurrentContentMode);

			// The default persona is forced onto the site context, so the shell opens on it. It is
			// also returned below as SelectedPersona.
			var defaultPersona = unitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault();
			this.siteContextService.ForcePersona(defaultPersona.Id);

			// OrderBy(!IsDefault) sorts false before true, so the default language comes first and
			// the rest follow by description. This query stays deferred, so Any, First and
			// serializing the response each run it against the database.
			var languagesQuery = unitOfWork.GetRepository<WebsiteLanguage>().GetTableAsNoTracking()
				.Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id)
				.OrderBy(o => !o.IsDefault)
				.ThenBy(o => o.Language.Description)
				.Select(o => new
				{
					Id = o.Language.Id,
					Description = o.Language.Description,
					HasPersonaSpecificContent = o.Language.HasPersonaSpecificContent,
					HasDeviceSpecificContent = o.Language.HasDeviceSpecificContent
				});

			// A website with no languages cannot open the shell, so this case throws instead of
			// returning an empty list.
			if (!languagesQuery.Any())
			{
				throw new Exception("There are no Languages set up for this Website.");
			}

			var pagesQuery = unitOfWork.GetRepository<Page>().GetTableAsNoTracking();

			var getSettingsCollectionResult = this.websiteService.GetSettingsCollection(new GetSettingsCollectionParameter());

			// FirstOrDefault on a Guid column gives Guid.Empty when no HomePage node exists for
			// this website, which the next check turns into an exception.
			var homePageId = pagesQuery.Where(o => o.Node.WebsiteId == SiteContext.Current.WebsiteDto.Id && o.Node.Type == "HomePage")
				.Select(o => o.Id)
				.FirstOrDefault();

			if (homePageId == Guid.Empty)
			{
				throw new Exception("There was no homePage found for this website. This usually indicates that there was a problem generating the home page. \r\nRegenerate the site using ?generateIfNeeded=true and then check the logs for errors during generation.");
			}

			// SelectedLanguage is the first listed language, which is the default one when a
			// language is flagged as default. SelectedLanguageId is the language in the current
			// site context, so the two can differ. Personas are loaded, then archived ones are
			// dropped in memory, because IsArchived is a C# method. MobileAppHomePageId is
			// Guid.Empty when no Mobile/Shop page exists.
			return this.Ok(new
			{
				Languages = languagesQuery,
				SelectedLanguage = languagesQuery.First().Id,
				SelectedLanguageId = SiteContext.Current.LanguageDto.Id,
				Personas = unitOfWork.GetRepository<Persona>().GetTable().OrderBy(o => o.Name).ToList().Where(o => !o.IsArchived()).Select(o => new { Id = o.Id, Name = o.Name }),
				SelectedPersona = defaultPersona.Id,
				DeviceTypes = new[]
				{
					DeviceType.Desktop.ToString(),
					DeviceType.Tablet.ToString(),
					DeviceType.Mobile.ToString(),
				},
				WebsiteId = SiteContext.Current.WebsiteDto.Id,
				WebsiteFavicon = SiteContext.Current.WebsiteDto.WebsiteFavicon,
				CmsType = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id).CmsType,
				HomePageId = homePageId,
				MobileAppHomePageId = pagesQuery.Where(o => o.Node.WebsiteId == SiteContext.Current.WebsiteDto.Id && o.Node.Type == "Mobile/Shop")
					.Select(o => o.Id)
					.FirstOrDefault(),
				SourceLabel = "braretia_admin",
				PublisherPersonaId = "F684FC94-B3BE-4BC7-B924-636561177C8F",
				SecurityProfilePermissions = this.permissionsService.GetPermissions(),
				EnableMobileApp = this.websiteSettings.EnableMobileApp,
				WebsiteSettings = getSettingsCollectionResult
			});
		}

		[Route("UpdateShellContext", Name = "UpdateShellContextV2")]
		[HttpPost]
		public IHttpActionResult UpdateShellContext(Guid languageId, Guid personaId, string deviceType)
		{
			// Applies device type, then language, then persona to the site context service, and
			// returns 200 with no body.
			this.siteContextService.SetDeviceType(deviceType.ToEnum<DeviceType>(true));
			this.siteContextService.SetLanguage(languageId);
			this.siteContextService.ForcePersona(personaId);

			return this.Ok();
		}

		[Route("ReorderingPages", Name = "ReorderingPagesV2")]
		[HttpGet]
		public IHttpActionResult ReorderingPages(Guid? nodeId = null)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

			// Without a nodeId the response is rooted at the website's home node.
			var defaultParentNodeId = nodeId ?? unitOfWork.GetTypedRepository<PageRepository>().GetHomeNodeId(SiteContext.Current.WebsiteDto.Id);

			// For the whole tree, page states without a parent node are left out, which excludes
			// the root. When a nodeId is given that row is kept even if it has no parent.
			var pagesQuery = unitOfWork.GetRepository<PageState>().GetTableAsNoTracking()
				.Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id && (o.ParentNodeId.HasValue || nodeId.HasValue));

			if (nodeId.HasValue)
			{
				pagesQuery = pagesQuery.Where(o => o.NodeId == nodeId);
			}

			// A missing ParentNodeId is sent as Guid.Empty so the client always receives a Guid.
			var pages = pagesQuery.Select(o => new
				{
					Id = o.NodeId,
					ParentId = o.ParentNodeId ?? Guid.Empty,
					Name = o.Name,
					PageId = o.PageId,
					SortOrder = o.SortOrder,
					IsDefaultVariant = o.IsDefaultVariant
				})
				.ToArray();

			// For a single node, the returned Id becomes that node's parent, so the client
			// positions the node among its siblings. If the node has no page state, Id stays the
			// requested nodeId.
			if (nodeId.HasValue)
			{
				if (pages.Any())
				{
					defaultParentNodeId = pages.First().ParentId;
				}
			}
			else
			{
				// In whole-tree mode, a node id that appears in more than one page-state row has
				// several pages, such as variants. These groups are collected here.
				var pagesByIdGroups = pages.GroupBy(o => o.Id).Where(o => o.Count() > 1).ToArray();
				var pageIds = pagesByIdGroups.Select(o => o.Key).ToArray();
				// Finds which pages attached to those repeated nodes are marked as shared.
				var sharedPageIds = unitOfWork.GetRepository<Page>().GetTableAsNoTracking().Where(o => o.IsShared).WhereContains(o => o.NodeId, pageIds).Select(o => o.Id).ToDictionary(o => o);
				// Among the repeated rows, those whose page is not shared are marked for removal.
				// For example, a node with pages P1 (shared) and P2 (not shared) keeps only the P1
				// row. If neither page is shared, the node drops out entirely. Nodes with a single
				// row are never touched.
				var pageIdsToRemove = pagesByIdGroups.SelectMany(o => o).Where(o => o.PageId.HasValue && !sharedPageIds.ContainsKey(o.PageId.Value)).Distinct().ToDictionary(o => o.PageId);

				pages = pages.Where(o => !pageIdsToRemove.ContainsKey(o.PageId)).ToArray();
			}

			return this.Ok(new { Id = defaultParentNodeId, Pages = pages });
		}

		[Route("SaveReorderPages", Name = "SaveReorderPagesV2")]
		[HttpPost]
		public IHttpActionResult SaveReorderPages([FromBody] PageReorderModel[] pages)
		{
			// Reordering is gated by the move-pages permission. As with AddPage, a failure from
			// the service comes back as 200 with Success = false.
			if (!this.permissionsService.GetPermissions().CanMovePages)
			{
				return this.Content(HttpStatusCode.Forbidden, "Current user does not have permission to reorder pages");
			}

			if (!this.pageService.SaveReorderPages(this.unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current, pages))
			{
				return this.Ok(new { Success = false });
			}

			return this.Ok(new { });
		}

		[Route("GetPublishedPageVersions", Name = "GetPublishedPageVersionsV2")]
		[HttpGet]
		public async Task<IHttpActionResult> GetPublishedPageVersionsAsync([FromUri] Guid pageId, int page, int pageSize, CancellationToken cancellationToken)
		{
			// The service supplies a query that has not run yet, so paging and counting below each
			// execute as separate database calls.
			var publishedPageVersionsQuery = this.pageService.PublishedPageVersionsQuery(pageId, this.unitOfWorkFactory.GetUnitOfWork());

			// page is 1-based. page 3 with pageSize 20 skips 40 versions and takes the next 20.
			var pageVersions = await publishedPageVersionsQuery.Skip((page - 1) * pageSize).Take(pageSize).ToListAsync(cancellationToken);
			// Admin user names are rewritten in place on the loaded page only, with the admin
			// prefix removed. Other names are left as they are.
			pageVersions.ForEach(o => o.ModifiedBy = AdminUserNameHelper.IsAdminUser(o.ModifiedBy) ? AdminUserNameHelper.RemovePrefix(o.ModifiedBy) : o.ModifiedBy);
			return this.Ok(new PublishedPageVersionsModel
			{
				PageVersions = pageVersions,
				TotalItemCount = await publishedPageVersionsQuery.CountAsync(cancellationToken)
			});
		}

		[Route("RestorePageVersion", Name = "RestorePageVersionV2")]
		[HttpPost]
		public IHttpActionResult RestorePageVersion([FromBody] Guid pageVersionId)
		{
			// The service's boolean result is wrapped in a Success field. This action performs no
			// permission check of its own.
			return this.Ok(new { Success = this.pageService.RestorePageVersion(this.unitOfWorkFactory.GetUnitOfWork(), pageVersionId) });
		}

		[Route("GetPagePublishInfo", Name = "GetPagePublishInfoV2")]
		[HttpPost]
		public async Task<IHttpActionResult> GetPagePublishInfoAsync([FromBody] Guid pageId, CancellationToken cancellationToken)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

			var canPublish = this.permissionsService.GetPermissions().CanPublishContent;

			// Fetches the unpublished-page entry for this page, or null when it has nothing
			// unpublished. Null is returned as a 200 with an empty body.
			var pageItem = await this.pageService.UnpublishedPagesQuery(unitOfWork).Where(o => o.PageId == pageId).FirstOrDefaultAsync(cancellationToken);
			var now = DateTimeProvider.Current.Now;
			// If any context is scheduled, with a future publish or a rollback later than now,
			// only the scheduled contexts are shown.
			if (pageItem != null && pageItem.UnpublishedContexts.Any(o => o.FuturePublishOn > now || o.RollbackOn > now))
			{
				pageItem.UnpublishedContexts = pageItem.UnpublishedContexts.Where(o => o.FuturePublishOn > now || o.RollbackOn > now);
			}
			else if (!canPublish && pageItem != null)
			{
				if (pageItem.UnpublishedContexts.Any(o => o.IsWaitingForApproval))
				{
					pageItem.UnpublishedContexts = pageItem.UnpublishedContexts.Where(o => !o.IsWaitingForApproval);
				}
			}

			return this.Ok(pageItem);
		}

		[Route("GetPageByVersion", Name = "GetPageByVersionV2")]
		[HttpGet]
		public async Task<IHttpActionResult> GetPageByVersionAsync([FromUri] Guid pageVersionId, CancellationToken cancellationToken)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

			// Include loads the Page so that its LayoutPageId can be read without another query.
			var result = await unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().Include(o => o.Page).Where(o => o.Id == pageVersionId).FirstOrDefaultAsync(cancellationToken);
			if (result == null)
			{
				return this.NotFound();
			}

			var layoutPageId = result.Page.LayoutPageId;

			// A null PublishOn is ordered as DateTimeOffset.MaxValue, so an unpublished layout
			// version wins over every published one. With no unpublished version, the most
			// recently published one is picked.
			var layoutPageVersion = await unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking()
				.Where(o => o.PageId == layoutPageId)
				.OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue)
				.FirstOrDefaultAsync(cancellationToken);

			// A version's Value is a serialized PageModel, so it is deserialized back into the
			// model the editor renders.
			var pageVersionPageModel =
				Newtonsoft.Json.JsonConvert.DeserializeObject<PageModel>(result.Value);

			if (layoutPageVersion != null)
			{
				var layoutPageModel = Newtonsoft.Json.JsonConvert.DeserializeObject<PageModel>(layoutPageVersion.Value);

				// Layout widgets attached directly to the layout page are re-parented onto this
				// page. Nested widgets keep their own parents, and the merged widget tree stays
				// connected.
				layoutPageModel.Widgets.Where(o => o.ParentId == layoutPageModel.Id)
					.Each(o =>
					{
						o.ParentId = pageVersionPageModel.Id;
					});

				// Every layout widget is marked IsLayout, so the client can tell them apart from
				// the page's own widgets. With no layout version, the page is returned with only
				// its own widgets.
				layoutPageModel.Widgets
					.Each(o =>
					{
						o.IsLayout = true;
					});

				pageVersionPageModel.Widgets.AddRange(layoutPageModel.Widgets);
			}

			return this.Ok(pageVersionPageModel);
		}

		[Route("GetPageBulkPublishInfo", Name = "GetPageBulkPublishInfoV2")]
		[HttpGet]
		public async Task<IHttpActionResult> GetPageBulkPublishInfoAsync(CancellationToken cancellationToken)
		{
			var now = DateTimeProvider.Current.Now;
			var canPublish = this.permissionsService.GetPermissions().CanPublishContent;

			// Pages with any scheduled context are excluded in the query itself. This is the
			// opposite of GetPagePublishInfo, which shows only the scheduled contexts.
			var pageItems = await this.pageService.UnpublishedPagesQuery(this.unitOfWorkFactory.GetUnitOfWork()).Where(o => !o.UnpublishedContexts.Any(c => c.FuturePublishOn > now || c.RollbackOn > now)).ToListAsync(cancellationToken);
			if (!canPublish)
			{
				// For users who cannot publish, contexts waiting for approval are hidden. A page
				// left with no contexts after that is dropped from the list.
				if (pageItems.Any(o => o.UnpublishedContexts.Any(c => c.IsWaitingForApproval)))
				{
					foreach (var page in pageItems)
					{
						page.UnpublishedContexts = page.UnpublishedContexts.Where(o => !o.IsWaitingForApproval);
					}

					// Remove pages that have no unpublished contexts after filtering.
					pageItems = pageItems.Where(o => o.UnpublishedContexts.Any()).ToList();
				}
			}

			return this.Ok(pageItems);
		}

		/// <summary>
		/// POSTs the current content mode to the API. HTTP POST: <c>/api/internal/contentAdmin/switchContentMode</c>
		/// </summary>
		/// <returns>HTTP Status Code (<see cref="StatusCodes.Status200OK"/></returns>
		[Route("SwitchContentMode", Name = "SwitchContentModeV2")]
		[HttpPost]
		public IHttpActionResult SwitchContentMode([FromBody] ContentMode contentMode)
		{
			// Sets the content mode. ShellContext later re-applies it through CurrentContentMode.
			this.contentModeProvider.SwitchMode(contentMode);

			return this.Ok();
		}

		[Route("AddPages", Name = "AddPagesV2")]
		[HttpGet]
		public IHttpActionResult AddPages()
		{
			// Creates a minimal page with new page and node ids. Its title and urlSegment are set
			// to the name, in the current language only. The SavePage result is ignored. The new
			// NodeId is returned so that child pages can attach to it.
			Guid AddPage(Guid parentId, string name, int sortOrder)
			{
				var page = new PageModel
				{
					Id = Guid.NewGuid(),
					Name = name,
					Type = "Page",
					ParentId = parentId,
					SortOrder = sortOrder,
					NodeId = Guid.NewGuid(),
					WebsiteId = SiteContext.Current.WebsiteDto.Id,
					TranslatableFields = new Dictionary<string, IDictionary<Guid, object>>(),
				};

				page.TranslatableFields["title"] = new Dictionary<Guid, object>();
				page.TranslatableFields["title"][SiteContext.Current.LanguageDto.Id] = name;

				page.TranslatableFields["urlSegment"] = new Dictionary<Guid, object>();
				page.TranslatableFields["urlSegment"][SiteContext.Current.LanguageDto.Id] = name;

				this.pageService.SavePage(this.unitOfWorkFactory.GetUnitOfWork(), page, false, null, false);

				return page.NodeId;
			}

			// Runs only when the request's host is localhost or one of the local or QA host names
			// checked here. Any other host throws.
			var host = this.Request.RequestUri.Host;
			if (!host.EqualsIgnoreCase("localhost") && !host.EqualsIgnoreCase("commerce.local.example") && !host.EndsWith(".commerceqa.example"))
			{
				throw new Exception("Not Allowed");
			}

			// The generated tree hangs under the website's home node.
			var homePageNodeId = this.unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<PageRepository>().GetHomeNodeId(SiteContext.Current.WebsiteDto.Id);

			// Creates 5 top-level pages, 5 children under each, 5 grandchildren under each of
			// those, and 10 leaves under each grandchild: 5 + 25 + 125 + 1250 = 1405 pages. Each
			// one is a separate SavePage call, and each loop index becomes that page's sort order.
			for (var i = 0; i < 5; i++)
			{
				var parent0NodeId = AddPage(homePageNodeId, $"Page-{i}", i);
				for (var j = 0; j < 5; j++)
				{
					var parent1NodeId = AddPage(parent0NodeId, $"Page-{i}-{j}", j);
					for (var k = 0; k < 5; k++)
					{
						var parent2NodeId = AddPage(parent1NodeId, $"Page-{i}-{j}-{k}", k);
						for (var n = 0; n < 10; n++)
						{
							AddPage(parent2NodeId, $"Page-{i}-{j}-{k}-{n}", n);
						}
					}
				}
			}

			return this.Ok();
		}

		[Route("RedoPageState")]
		[HttpPost]
		public IHttpActionResult RedoPageState()
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// Rebuilds the page state data from the current content. ReorderingPages and the tree
			// read that data.
			this.pageStateService.RedoPageState(unitOfWork);
			return this.Ok(new { Message = "The Page State has been regenerated." });
		}

		[Route("ExportContent", Name = "ExportContent")]
		[HttpPost]
		[ApiAuthorizationRequired(new[] { "CMS_ContentEditor", "CMS_ContentDeveloper", "CMS_SiteEditor", "CMS_SystemAdmin" })]
		public IHttpActionResult ExportContent(bool onlyPublished)
		{
			// The file name joins the website name and today's short date, with the date's slashes
			// replaced by underscores. Two exports of the same website on the same day therefore
			// produce the same path.
			string filename = $"{SiteContext.Current.WebsiteDto.Name}_{DateTimeProvider.Current.Now.Date.ToShortDateString().Replace("/", "_")}";
			string filePath = $"DataSet\\ImportExport\\{filename}.zip";

			var parameter = new ExportWebsiteContentParameter
			{
				WebsiteId = SiteContext.Current.WebsiteDto.Id,
				OnlyPublishedContent = onlyPublished,
			};

			var exportResult = this.contentImportExportService.ExportContent(parameter);

			// The export result becomes a single content.json entry inside the zip. The action
			// returns only the path, not the file.
			this.systemStorageProvider.ZipFiles(filePath, ("content.json", exportResult));

			return this.Ok(filePath);
		}

		[Route("SharedContentWebsites", Name = "GetSharedContentWebsitesV2")]
		[HttpGet]
		public async Task<IHttpActionResult> GetSharedContentWebsitesV2Async([FromUri] Guid sharedContentId, CancellationToken cancellationToken)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// Finds the websites that use a piece of shared content. For each page, only its
			// version with the latest PublishOn is searched.
			var websiteIds = await unitOfWork.GetRepository<PageVersion>()
												.GetTableAsNoTracking()
												.GroupBy(o => o.PageId)
												.Select(o => o.OrderByDescending(p => p.PublishOn).FirstOrDefault())

												// Not requiring latest data for this use case
												.Where(o => o.Value.Contains($"\"pageId\":\"{sharedContentId}\""))
												.Select(o => o.Page.Node.WebsiteId)
												.Where(o => o != null)
												.Distinct()
												.ToListAsync(cancellationToken);

			// The matching websites are loaded and reduced to a name and default domain for
			// display.
			var websites = (await unitOfWork.GetRepository<Website>()
												.GetTableAsNoTracking()
												.WhereContains(o => o.Id, websiteIds)
												.ToListAsync(cancellationToken)).Select(o => new
												{
													WebsiteName = o.Name,
													DefaultDomainName = o.GetDefaultDomainName(),
												});

			return this.Ok(websites);
		}

		[ResponseType(typeof(IEnumerable<ChatMessage>))]
		[Route("GeneratePageMetaData", Name = "GeneratePageMetaDataV2")]
		[HttpPost]
		public async Task<IHttpActionResult> PostAsync(GenerateMetaDataModel parameter)
		{
			// The current page's widget text is pulled first, because both prompt kinds may use
			// it.
			var pageContent = this.ExtractPageContentByUrl(parameter.PageUrl);
			// A meta description rewrite starts from the caller's Content, while other rewrites
			// start from the page text. Only the initial prompt is cut to 8192 by Truncate; the
			// rewrite prompt is used at its full length.
			var output = parameter.Rewrite
				? this.metaDataGenerationService.CreateRewritePrompt(parameter.IsMetaDescription ? parameter.Content : pageContent, parameter.IsMetaDescription)
				: this.metaDataGenerationService.CreateInitialPrompt(pageContent, parameter.IsMetaDescription).Truncate(8192);

			try
			{
				// A new client is built for every request from the configured URL and credentials.
				var client = OptiGPTClient.Create(new Uri(this.optiAISettings.Url), this.optiAISettings.AppKey, this.optiAISettings.AppSecret, null);
				var models = await client.GetAllModels();
				// The requested model is used only if it is non-blank and matches a listed model
				// name ignoring case; otherwise the default model is used. A request for "ModelA"
				// is kept when the service lists "modela".
				var modelName = parameter.Model.IsNotBlank() && models.Any(o => o.Name.ToLower() == parameter.Model.ToLower()) ? parameter.Model : this.optiAISettings.DefaultModel;
				// Sends the prompt as one user message at the Precise temperature, and the
				// client's responses are returned unchanged.
				var responses = await client.Extend(
					new AIArgs
					{
						Model = modelName,
						Messages = new List<ChatMessage>
						{
							new ChatMessage
							{
								Role = "user",
								Content = output,
							},
						},
						Temperature = Temperature.Precise,
					});
				return this.Ok(responses);
			}
			catch (NotFoundException exception)
			{
				LogHelper.For(this)?.Error("There was a Not Found exception during retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.NotFound(exception.Message);
			}
			catch (ValidationException exception)
			{
				LogHelper.For(this)?.Error("There was a Validation exception during retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.BadRequest(exception.Message);
			}
			catch (NotAuthorizedException)
			{
				return this.Forbidden("You do not have the necessary access for this resource");
			}
			catch (Exception exception)
			{
				LogHelper.For(this)?.Error("There was an problem with retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.InternalServerError(exception);
			}
		}

		[Route("LayoutZoneWidgetPages", Name = "GetLayoutZoneWidgetPagesV2")]
		[HttpGet]
		public async Task<IHttpActionResult> GetLayoutZoneWidgetPagesV2Async([FromUri] Guid layoutPageId, [FromUri] Guid layoutWidgetId, CancellationToken cancellationToken)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			// Finds pages whose latest version mentions this layout page and has some widget
			// parented to this layout widget. The two substrings are tested separately, so they
			// need not come from the same widget.
			var pageVersionIds =
				await unitOfWork.GetRepository<PageVersion>()
					.GetTableAsNoTracking()
					.GroupBy(o => o.PageId)
					.Select(o => o.OrderByDescending(p => p.PublishOn).FirstOrDefault())

					// Not requiring latest data for this use case
					.Where(o => o.Value.Contains($"\"layoutPageId\":\"{layoutPageId}\"") &&
								o.Value.Contains($"\"parentId\":\"{layoutWidgetId}\""))
					.Select(o => o.PageId)
					.Distinct()
					.ToListAsync(cancellationToken);

			// The Guid cast fits the WhereContains call to the stored PageId. The response carries
			// the page state's Id, not the PageId that was matched.
			var pages = await unitOfWork.GetRepository<PageState>()
				.GetTableAsNoTracking()
				.WhereContains(o => (Guid)o.PageId, pageVersionIds)
				.Select(o => new
				{
					Id = o.Id,
					Name = o.Name,
				})
				.ToListAsync(cancellationToken);

			return this.Ok(pages);
		}

		/// <summary>
		/// Generates output for Social Post action.
		/// </summary>
		[ResponseType(typeof(IEnumerable<ChatMessage>))]
		[Route("GenerateSocialPost", Name = "GenerateSocialPostV2")]
		[HttpPost]
		public async Task<IHttpActionResult> PostAsync(GenerateSocialPostModel parameter)
		{
			var pageContent = this.ExtractPageContentByUrl(parameter.PageUrl);
			// The prompt is the caller's prompt, a newline, and then a message template filled
			// with the platform and the page text. The whole string is cut to 8192 by Truncate.
			var output = (parameter.Prompt + "\n" + string.Format(MessageProvider.Current.SocialPostGenerationPlatform_Prompt_Ending, parameter.Platform, pageContent)).Truncate(8192);
			try
			{
				// From here on, model selection, the request and the mapping of exceptions to
				// statuses are the same as in GeneratePageMetaData.
				var client = OptiGPTClient.Create(new Uri(this.optiAISettings.Url), this.optiAISettings.AppKey, this.optiAISettings.AppSecret, null);
				var models = await client.GetAllModels();
				var modelName = parameter.Model.IsNotBlank() && models.Any(o => o.Name.ToLower() == parameter.Model.ToLower()) ? parameter.Model : this.optiAISettings.DefaultModel;
				var responses = await client.Extend(
					new AIArgs
					{
						Model = modelName,
						Messages = new List<ChatMessage>
						{
							new ChatMessage
							{
								Role = "user",
								Content = output,
							},
						},
						Temperature = Temperature.Precise,
					});
				return this.Ok(responses);
			}
			catch (NotFoundException exception)
			{
				LogHelper.For(this)?.Error("There was a Not Found exception during retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.NotFound(exception.Message);
			}
			catch (ValidationException exception)
			{
				LogHelper.For(this)?.Error("There was a Validation exception during retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.BadRequest(exception.Message);
			}
			catch (NotAuthorizedException)
			{
				return this.Forbidden("You do not have the necessary access for this resource");
			}
			catch (Exception exception)
			{
				LogHelper.For(this)?.Error("There was an problem with retrieving data from OptiAI", exception, nameof(ContentAdminController));
				return this.InternalServerError(exception);
			}
		}

		private IEnumerable<TreeFilterModel> GetTagsTreeFilters(IUnitOfWork unitOfWork, Guid websiteId)
		{
			// For every page state on the website, takes the page's most recently modified version
			// and materializes it. Its JSON is then parsed in memory. A version with no tags key
			// contributes nothing. Tags are deduplicated with the default, case-sensitive
			// comparison, and each tag becomes both the Key and the Value of a Tag filter.
			return unitOfWork.GetRepository<PageState>()
				.GetTable()
				.Where(o => o.WebsiteId == websiteId)
				.Select(o => o.Page.PageVersions.OrderByDescending(p => p.ModifiedOn).FirstOrDefault())
				.ToList()
				.SelectMany(o => JObject.Parse(o.Value)["tags"] ?? new JArray())
				.Select(o => o.Value<string>())
				.Distinct()
				.Select(o => new TreeFilterModel { Key = o, Value = o, Type = TreeFilterType.Tag })
				.ToList();
		}

		private TreeFilterModel[] GetTreeFilters(IUnitOfWork unitOfWork, ICacheManager cacheManager, ISiteContext siteContext)
		{
			var websiteId = siteContext.WebsiteDto.Id;
			// The cache key includes the website id, so each website has its own list. The
			// builder, with the unit of work passed in, runs only on a cache miss, and the result
			// is kept for two minutes. Tag changes can therefore take up to two minutes to show.
			return cacheManager.GetOrAdd($"GetTreeFilters_{websiteId}", () =>
			{
				// Languages are ordered with the default first and then by description, the same
				// order ShellContext uses.
				var allLanguageDtos = unitOfWork.GetRepository<WebsiteLanguage>()
					.GetTableAsNoTracking()
					.Include(o => o.Language)
					.Where(o => o.WebsiteId == websiteId)
					.OrderBy(o => !o.IsDefault)
					.ThenBy(o => o.Language.Description)
					.Select(o => o.Language)
					.Select(o => new { o.Id, o.Description })
					.ToList();

				var personas = unitOfWork.GetRepository<Persona>()
					.GetTableAsNoTracking()
					.OrderBy(o => o.Name)
					.ToList()
					.Where(o => !o.IsArchived())
					.ToList();

				// Every DeviceType enum value becomes a filter here, whereas ShellContext offers a
				// fixed list of three.
				var deviceDtoTypes = Enum.GetValues(typeof(DeviceType)).Cast<DeviceType>()
				.Select(o => o.ToString()).ToList();

				// The order of the result is languages, personas, device types, the two page
				// statuses, the "Missing" variant of each language, persona and device type, and
				// finally the tags.
				return allLanguageDtos.Select(o => new TreeFilterModel
				{
					Key = o.Id.ToString(),
					Value = o.Description,
					Type = TreeFilterType.Language
				}).Concat(personas.Select(o => new TreeFilterModel
				{
					Key = o.Id.ToString(),
					Value = o.Name,
					Type = TreeFilterType.Persona
				})).Concat(deviceDtoTypes.Select(o => new TreeFilterModel
				{
					Key = o,
					Value = o,
					Type = TreeFilterType.DeviceType
				})).Concat(new[]
				{
					new TreeFilterModel
					{
						// Unpublished is shown as its enum name, while WaitingForApproval is
						// passed through SplitCamelCase for display.
						Key = TreeFilterStatusType.Unpublished.ToString(),
						Value = TreeFilterStatusType.Unpublished.ToString(),
						Type = TreeFilterType.PageStatus
					},
					new TreeFilterModel
					{
						Key = TreeFilterStatusType.WaitingForApproval.ToString(),
						Value = TreeFilterStatusType.WaitingForApproval.ToString().SplitCamelCase(),
						Type = TreeFilterType.PageStatus
					}
				}).Concat(allLanguageDtos.Select(o => new TreeFilterModel
				{
					Key = $"MISSING:{o.Id}",
					Value = $"Missing - {o.Description}",
					Type = TreeFilterType.Language
				})).Concat(personas.Select(o => new TreeFilterModel
				{
					Key = $"MISSING:{o.Id}",
					Value = $"Missing - {o.Name}",
					Type = TreeFilterType.Persona
				})).Concat(deviceDtoTypes.Select(o => new TreeFilterModel
				{
					Key = $"MISSING:{o}",
					Value = $"Missing - {o}",
					Type = TreeFilterType.DeviceType
				})).Concat(this.GetTagsTreeFilters(unitOfWork, websiteId)).ToArray();
			}, TimeSpan.FromMinutes(2));
		}

		/// <summary>
		/// Predefined list of all valid ASPX and WebAPI2 routes from commerce website, loaded from the embedded
		/// spire_routes.json resource.
		/// </summary>
		private static readonly HashSet<string> SystemUris = new Func<HashSet<string>>(() =>
		{
			// This initializer runs once when the type is first used. If the embedded resource
			// were absent, GetManifestResourceStream would return null, the StreamReader
			// constructor would throw, and the type would fail to initialize.
			SpireRoutes obj;
			using (var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Jalnotec.Spire.spire_routes.json")))
			{
				obj = Newtonsoft.Json.JsonConvert.DeserializeObject<SpireRoutes>(sr.ReadToEnd());
			}

			// OrdinalIgnoreCase makes the reserved-route check in SavePage ignore case, so "Cart"
			// and "cart" count as the same segment.
			var systemRouteSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Commerce routes and Spire system URIs are merged into one set. An entry present in
			// both lists is stored once.
			systemRouteSet.UnionWith(obj.commerce_routes);
			systemRouteSet.UnionWith(obj.spire_system_uris);

			return systemRouteSet;
		})();

		/// <summary>
		/// Attribute 'public' is required for Newtonsoft.Json.JsonConvert.DeserializeObject<SpireRoutes>(sr.ReadToEnd()) method to work.
		/// </summary>
		private class SpireRoutes
		{
			/// <summary>
			/// These field names must match the keys in the JSON resource for deserialization to
			/// fill them.
			/// </summary>
			public string[] commerce_routes;
			public string[] spire_system_uris;
		}

		private bool ItemMatchesQueryTerms(string[] queryTerms, TreeFilterModel item)
		{
			// The filter type is turned into the label users see, so a search term can match the
			// type name. For example, "segment" matches every persona filter because Persona reads
			// as "Customer Segment".
			var fixedItem = item.Type.ToString().Replace("Persona", "Customer Segment").Replace("DeviceType", "Device Type")
				.Replace("PageStatus", "Page Status");

			return queryTerms.All(queryValue =>
			{
				// Backslash is escaped first, so the backslashes added for the other characters
				// are not doubled. Brackets, parentheses, plus, star and question mark are then
				// matched literally, and "a+b" becomes the pattern "a\+b".
				var fixedValue = queryValue.Replace("\\", "\\\\")
					.Replace("[", "\\[")
					.Replace("]", "\\]")
					.Replace("(", "\\(")
					.Replace(")", "\\)")
					.Replace("+", "\\+")
					.Replace("*", "\\*")
					.Replace("?", "\\?");

				// A term matches when it is found, ignoring case, in either the filter's Value or
				// its type label. Because of All, every term must match.
				return Regex.IsMatch(item.Value, fixedValue, RegexOptions.IgnoreCase)
					   || Regex.IsMatch(fixedItem, fixedValue, RegexOptions.IgnoreCase);
			});
		}

		private string ExtractPageContentByUrl(string pageUrl)
		{
			var pageContent = new StringBuilder();

			var siteContext = SiteContext.Current;
			// The default language is the fallback when a field has no text in the current
			// language.
			var defaultLanguage = this.unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<LanguageRepository>().GetDefault();

			// The page is resolved from the URL within the current site context. Its widgets are
			// the source of all extracted text.
			var result = this.retrievePageService.GetPageByUrl(this.unitOfWorkFactory.GetUnitOfWork(), siteContext, pageUrl);

			// Only rich content bodies and banner headings and subheadings are read. A widget type
			// missing from this map contributes nothing.
			var widgetFieldsToExtractContent = new Dictionary<string, IEnumerable<string>>
			{
				{ "Basic/RichContent", new List<string> { "content" } },
				{ "Basic/Banner", new List<string> { "heading", "subheading" } },
			};

			var widgets = result.Page.Widgets.Where(o => widgetFieldsToExtractContent.Keys.Contains(o.Type, StringComparer.OrdinalIgnoreCase));

			// The context key combines the current language, persona and device type. It selects
			// the matching contextual value below.
			var contextKey = new ContentContextModel
			{
				LanguageId = siteContext.LanguageDto.Id,
				PersonaId = siteContext.PersonaDto.Id,
				DeviceType = siteContext.DeviceType.ToString()
			}.ToString();

			// Add Page title and language default page title
			if (result.Page.Widgets.Any(o => o.Type.EqualsIgnoreCase("Basic/PageTitle"))
				&& result.Page.TranslatableFields != null
				&& result.Page.TranslatableFields.TryGetValue("title", out var pageTitles))
			{
				// The title comes from the current language, then the default language, and is
				// otherwise empty. It is added first, and only if the page has a PageTitle widget.
				if (!pageTitles.TryGetValue(siteContext.LanguageDto.Id, out var title) && !pageTitles.TryGetValue(defaultLanguage.Id, out title))
				{
					title = string.Empty;
				}

				pageContent.Append(title);
			}

			foreach (var widget in widgets)
			{
				foreach (var fieldName in widgetFieldsToExtractContent[widget.Type])
				{
					// Translatable text uses the same language fallback as the title, and each
					// piece starts on a new line.
					if (widget.TranslatableFields != null && widget.TranslatableFields.TryGetValue(fieldName, out var fieldTranslatedValues))
					{
						if (!fieldTranslatedValues.TryGetValue(siteContext.LanguageDto.Id, out var translatedContent)
							&& !fieldTranslatedValues.TryGetValue(defaultLanguage.Id, out translatedContent))
						{
							translatedContent = string.Empty;
						}

						pageContent.AppendLine();
						pageContent.Append(translatedContent);
					}

					// A contextual field uses the value for the exact context key, or else its
					// first entry. A field with both translatable and contextual values
					// contributes twice. For example, a banner with both heading and subheading
					// yields the title followed by two more lines.
					if (widget.ContextualFields != null && widget.ContextualFields.TryGetValue(fieldName, out var fieldContextualValues) && fieldContextualValues != null && fieldContextualValues.Keys.Any())
					{
						if (!fieldContextualValues.TryGetValue(contextKey, out var translatedContent))
						{
							translatedContent = fieldContextualValues.First().Value;
						}

						pageContent.AppendLine();
						pageContent.Append(translatedContent);
					}
				}
			}

			return pageContent.ToString();
		}
	}
}
