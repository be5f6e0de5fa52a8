/*
 * Serves the JSON and HTML fragments that drive the content admin's site tree. ContentTreeNodes
 * returns the top-level sections, and the Categories root node points the client at CategoryNodes,
 * which returns one level of categories and the first 20 products of a category. When a category
 * has more than 20 products, a "load more" node points at the LoadProducts action for the
 * remainder. FilterSearch matches typed words against a cached list of filter terms for languages,
 * customer segments, devices and statuses. FilterContentTreeNodes rebuilds the tree under the
 * filters the client picks. Every JSON response goes through the private JsonResult helper, so
 * they all serialize the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using Jalnotec.Common.Providers;
using Jalnotec.ContentAdmin.Models.Shell;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.ContentAdmin.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentAdmin.Controllers
{
    /// <summary>
    /// Each action except FilterSearch and LoadProducts repeats the role list on itself; Templates
    /// narrows it to the admin, front-end developer and implementer roles.
    /// </summary>
    [IgnoresContextLanguageForThreadsCulture]
    [DependencyName("ContentAdmin:Tree")]
    [AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
    public class TreeController : BaseController
    {
        // Services supplied by the constructor and only read afterwards; CacheManager backs the
        // filter-term cache and CatalogPathBuilder produces the catalog base URLs for nodes.
        protected readonly ICacheManager CacheManager;
        protected readonly IRetrievalService RetrievalService;
        protected readonly ITreeBuilderService TreeBuilderService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        // The unit-of-work factory goes to the base class, which supplies the UnitOfWork that
        // CategoryNodes, LoadProducts, LoadCategories and the filter-term loader read repositories
        // from.
        public TreeController(
            IContentContextProvider contentContextProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICacheManager cacheManager,
            IRetrievalService retrievalService,
            ITreeBuilderService treeBuilderService,
            ICatalogPathBuilder catalogPathBuilder)
            : base(unitOfWorkFactory)
        {
            this.CacheManager = cacheManager;
            this.RetrievalService = retrievalService;
            this.TreeBuilderService = treeBuilderService;
            this.ContentContextProvider = contentContextProvider;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        [AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult ContentTreeNodes()
        {
            // An empty filter list asks the tree builder for the unfiltered tree.
            var treeNodes = this.TreeBuilderService.Build(new List<TreeFilterSearchTerm>());

            IList<ContentTreeNodeModel> nodes;
            // The desktop tree is reassembled in a fixed order; First throws if Header, Footer or
            // Home is missing, while Maintenance may be absent and the Templates entry appears
            // only for content admins.
            if (!this.TreeBuilderService.IsMobileApp())
            {
                nodes = new List<ContentTreeNodeModel>
                {
                    treeNodes.First(o => o.Title.EqualsIgnoreCase("Header")),
                    treeNodes.First(o => o.Title.EqualsIgnoreCase("Footer")),
                    treeNodes.First(o => o.Title.EqualsIgnoreCase("Home")),
                    treeNodes.FirstOrDefault(o => o.Title.EqualsIgnoreCase("Maintenance")),
                    this.ContentContextProvider.IsUserContentAdmin ? this.TreeBuilderService.LoadTemplates() : null,
                    this.LoadCategories(),
                };
            }
            else
            {
                // On the mobile app the builder's nodes are returned as they are, in the builder's
                // order.
                nodes = treeNodes;
            }

            // workaround for accordion widget not accepting null members
            var jsonResult = new
            {
                ContentTree = nodes.Where(o => o != null),
            };

            // The anonymous wrapper serializes as an object with a single ContentTree array.
            return this.JsonResult(jsonResult, JsonRequestBehavior.AllowGet);
        }

        [AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult FilterContentTreeNodes(TreeFilterSearchTerm[] filters)
        {
            // A null filter array, such as a request with no filters, becomes an empty list, so
            // this then matches the unfiltered tree.
            var treeNodes = this.TreeBuilderService.Build((filters ?? Array.Empty<TreeFilterSearchTerm>()).ToList());

            if (this.TreeBuilderService.IsMobileApp())
            {
                // The mobile app expects exactly these four named sections; First throws if the
                // builder returns a tree without any of them.
                var mobileResults = new
                {
                    Shop = treeNodes.First(o => o.Title.EqualsIgnoreCase("Shop")),
                    Search = treeNodes.First(o => o.Title.EqualsIgnoreCase("Search")),
                    Account = treeNodes.First(o => o.Title.EqualsIgnoreCase("Account")),
                    Cart = treeNodes.First(o => o.Title.EqualsIgnoreCase("Cart")),
                };

                return this.JsonResult(mobileResults, JsonRequestBehavior.AllowGet);
            }

            // Desktop results are keyed by section name instead of a list, so the client can
            // replace each section separately.
            var desktopResults = new
            {
                Home = treeNodes.First(o => o.Title.EqualsIgnoreCase("Home")),
                Header = treeNodes.First(o => o.Title.EqualsIgnoreCase("Header")),
                Footer = treeNodes.First(o => o.Title.EqualsIgnoreCase("Footer")),
            };

            return this.JsonResult(desktopResults, JsonRequestBehavior.AllowGet);
        }

        // Returns the catalog URL path for a category, or the catalog root when there is no
        // category; CategoryNodes and LoadProducts append child URL segments to it.
        private string GetBaseLink(Category category)
        {
            if (category == null)
            {
                return this.CatalogPathBuilder.MakeCatalogUrlPath(string.Empty);
            }

            // we want to end up with something like this: {serverUrl}/{category1}/{category2}/.../{categoryN}/{product}
            return this.CatalogPathBuilder.MakeCatalogUrlPath(category);
        }

        [HttpGet]
        [AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult CategoryNodes(Guid? parentCategoryId)
        {
            // Both repositories come from the same unit of work, so the category lookups and
            // product queries below share it.
            var categoryRepository = this.UnitOfWork.GetTypedRepository<ICategoryRepository>();
            var productRepository = this.UnitOfWork.GetRepository<Product>();

            // Filled before makeNode runs; the lambda captures the variable, so it sees the
            // dictionary assigned in either branch below, not this empty one.
            var categoryHasChildren = new Dictionary<Guid, bool>();

            Func<Category, string, ContentTreeNodeModel> makeNode = (category, baseLink) =>
            {
                // Adds a slash only when the base link lacks one, so "/catalog" and "/catalog/"
                // with segment "shoes" both give "/catalog/shoes"; a null base gives "/shoes".
                var url = (baseLink?.EndsWith("/") == true ? baseLink : baseLink + "/") + category.UrlSegment;
                return new ContentTreeNodeModel
                {
                    Title = category.Name,
                    Key = category.Id.ToString(),
                    Url = url,
                    HasChildren = categoryHasChildren.TryGetValue(category.Id, out var hasChilren) && hasChilren,
                };
            };

            IList<ContentTreeNodeModel> nodes;
            // With a parent id the result is that category's active children followed by its
            // products; without one it is the website's active base categories.
            if (parentCategoryId.HasValue)
            {
                // Parent is included because the catalog path for a category may walk its
                // ancestors.
                var parentCategory = categoryRepository
                    .GetTable()
                    .Include(c => c.Parent)
                    .FirstOrDefault(c => c.Id == parentCategoryId.Value);
                var link = this.GetBaseLink(parentCategory);

                // The children map is built for the parent's direct subcategories, the same set
                // listed as nodes just below.
                categoryHasChildren = this.LoadCategoryChildrenCounts(categoryRepository, productRepository, parentCategory.Id);
                // Children count as active when activated before now and either not deactivated or
                // deactivated later; ordering is SortOrder then Name, and ToList runs the query
                // before makeNode builds the models.
                nodes = categoryRepository.GetTable()
                    .Where(c => c.ParentId == parentCategory.Id
                        && c.ActivateOn < DateTimeProvider.Current.Now
                        && (c.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                    .OrderBy(o => o.SortOrder)
                    .ThenBy(o => o.Name)
                    .ToList()
                    .Select(o => makeNode(o, link))
                    .Concat(this.LoadProducts(parentCategory, link, productRepository))
                    .ToList();
            }
            else
            {
                // The base link here is the catalog root, built from an empty category path.
                var link = this.GetBaseLink(null);
                categoryHasChildren = this.LoadCategoryChildrenCounts(categoryRepository, productRepository);
                // Base categories are sorted by SortOrder, then ShortDescription rather than Name.
                nodes = categoryRepository.GetActiveBaseCategories(this.ContentContextProvider.CurrentWebsite.Id)
                    .OrderBy(c => c.SortOrder)
                    .ThenBy(o => o.ShortDescription)
                    .ToList()
                    .Select(o => makeNode(o, link))
                    .ToList();
            }

            var jsonResult = new
            {
                ContentTree = nodes,
            };

            return this.JsonResult(jsonResult, JsonRequestBehavior.AllowGet);
        }

        // Maps each category in scope to whether it has at least one active subcategory or active
        // product. The scope is the children of categoryId, or with no id the current website's
        // root categories. makeNode uses this map to set HasChildren, so the client knows which
        // nodes can expand.
        private Dictionary<Guid, bool> LoadCategoryChildrenCounts(
            IRepository<Category> categoryRepository,
            IRepository<Product> productRepository,
            Guid? categoryId = null)
        {
            var currentWebsite = this.ContentContextProvider.CurrentWebsite;
            // The categories in scope are not filtered by activation dates, so the map may contain
            // entries for inactive categories too.
            var categories = categoryId.HasValue
                ? categoryRepository.GetTable().Where(
                    o => o.WebsiteId == currentWebsite.Id && o.Parent != null && o.Parent.Id == categoryId)
                : categoryRepository.GetTable().Where(o => o.WebsiteId == currentWebsite.Id && o.Parent == null);
            // The query is not run here; it is checked once for each category in the Select below.
            var subCategories = categoryRepository.GetTable().Where(sc => categories.Select(c => c.Id).Contains(sc.ParentId.Value)
                                                                          && sc.ActivateOn <= DateTimeProvider.Current.Now
                                                                          && (sc.DeactivateOn == null || sc.DeactivateOn > DateTimeProvider.Current.Now));
            // Unlike subCategories, the active products are loaded once with ToList and then
            // searched in memory for each category.
            var products = productRepository.GetTable().Where(p => p.Categories.Any(cp => categories.Select(c => c.Id).Contains(cp.Id))
                                                                   && p.ActivateOn <= DateTimeProvider.Current.Now
                                                                   && (p.DeactivateOn == null || p.DeactivateOn > DateTimeProvider.Current.Now)).ToList();
            // A category absent from the map, or mapped to false, gets HasChildren false in
            // makeNode.
            return categories.ToList()
                .Select(o => new { o.Id, HasChildren = subCategories.Any(sc => sc.ParentId == o.Id) || products.Any(p => p.Categories.Any(cp => cp.Id == o.Id)) })
                .ToDictionary(o => o.Id, o => o.HasChildren);
        }

        // Target of the "load more" node: returns the products after the first 20, without adding
        // another load-more node.
        [HttpGet]
        public ActionResult LoadProducts(Guid categoryId)
        {
            // The category is loaded by id and then supplies both the base URL and the product
            // filter.
            var category = this.UnitOfWork.GetRepository<Category>().Get(categoryId);
            var url = this.GetBaseLink(category);
            var nodes = this.LoadProducts(category, url, this.UnitOfWork.GetRepository<Product>(), false);

            var jsonResult = new
            {
                ContentTree = nodes,
            };

            return this.JsonResult(jsonResult, JsonRequestBehavior.AllowGet);
        }

        // Lists a category's active products as tree nodes, ordered by SortOrder then ErpNumber.
        // With loadingInitialGroup it returns the first 20 and adds a load-more node if more
        // exist. Otherwise it returns everything after the first 20, so two calls together cover
        // the full list.
        private IEnumerable<ContentTreeNodeModel> LoadProducts(
            Category parentCategory,
            string link,
            IRepository<Product> productRepository,
            bool loadingInitialGroup = true)
        {
            // Active here means activated at or before now and either not deactivated or
            // deactivated later.
            IEnumerable<Product> products = productRepository.GetTable()
                .Where(o => o.Categories.Any(c => c.Id == parentCategory.Id)
                            && o.ActivateOn <= DateTimeProvider.Current.Now
                            && (o.DeactivateOn == null || o.DeactivateOn > DateTimeProvider.Current.Now))
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.ErpNumber);

            // Split point is 20: with 27 products the first call gets items 1 to 20 and the
            // LoadProducts action gets items 21 to 27.
            products = loadingInitialGroup ? products.Take(20) : products.Skip(20);

            // Products are titled by ErpNumber; the URL always inserts a slash, unlike makeNode,
            // which checks for a trailing one.
            var nodes = products.Select(o =>
                new ContentTreeNodeModel
                {
                    Title = o.ErpNumber,
                    Url = link + "/" + o.UrlSegment,
                    Key = o.Id.ToString(),
                }).ToList();

            // A separate count query with the same filter decides whether a load-more node is
            // needed.
            var count = productRepository.GetTable().Count(p => p.Categories.Any(c => c.Id == parentCategory.Id)
                                                                && p.ActivateOn <= DateTimeProvider.Current.Now
                                                                && (p.DeactivateOn == null || p.DeactivateOn > DateTimeProvider.Current.Now));
            // With 27 active products the node reads "Load 7 more"; at exactly 20 no node is
            // added.
            if (loadingInitialGroup && count > 20)
            {
                // The LOADMORE- key prefix with the category id identifies this node, and its Url
                // is the action that returns the remaining products.
                nodes.Add(new RootContentTreeNodeModel
                {
                    Title = "Load " + (count - 20) + " more",
                    Key = "LOADMORE-" + parentCategory.Id,
                    Url = this.Url.Action("LoadProducts", "Tree", new { categoryId = parentCategory.Id }),
                    BaseCssClass = "sec-loadmore",
                });
            }

            return nodes;
        }

        // Builds the root Categories node. The client expands it by requesting LoadChildrenUrl
        // with a category id appended, and with nothing appended CategoryNodes gets no parent id
        // and returns the base categories. HasChildren is true when the website has any active
        // base category.
        private ContentTreeNodeModel LoadCategories()
        {
            return new RootContentTreeNodeModel
            {
                Title = "Categories",
                Key = "ROOT-Categories",
                BaseCssClass = "sec-categories",
                LoadChildrenUrl = this.Url.Action("CategoryNodes", "Tree") + "?parentCategoryId=",
                HasChildren = this.UnitOfWork.GetTypedRepository<ICategoryRepository>().GetActiveBaseCategories(this.ContentContextProvider.CurrentWebsite.Id).Any(),
                Url = this.CatalogPathBuilder.MakeCatalogUrlPath(string.Empty),
            };
        }

        // Narrower role list than the class: content editors and approvers cannot load template
        // nodes.
        [AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult Templates()
        {
            return this.JsonResult(
                new
                {
                    ContentTree = this.TreeBuilderService.LoadTemplateNodes(),
                }, JsonRequestBehavior.AllowGet);
        }

        // Returns an HTML fragment of lines joined by newlines, not JSON. A blank query yields an
        // empty body, and a single character yields only the prompt line. Otherwise up to 12
        // matching terms are listed, then a "+N More Results" line when matches were cut off, then
        // "Back", or "No Results Found" when nothing matched.
        public ActionResult FilterSearch(string q)
        {
            var matchedItemCount = 0;
            var matchedItems = new List<string>();

            if (!q.IsBlank())
            {
                // Checked after the blank test, so " " is treated as blank rather than as one
                // character.
                if (q.Length == 1)
                {
                    // Too few letters to search the entire tree for content
                    matchedItems.Add("<strong class='noResults'>Please type at least two characters</strong>");
                }
                else
                {
                    // Words separated by single spaces; every word must match for an item to
                    // count.
                    var queryTerms = q.Split(' ');

                    foreach (var item in this.GetTreeFilterSearchTerms().Where(o => this.ItemMatchesQueryTerms(queryTerms, o)))
                    {
                        // Only the first 12 matches are rendered; with 15 matches the list shows
                        // 12 and then "+3 More Results".
                        if (matchedItems.Count < 12)
                        {
                            // The data attributes carry the encoded type, key and value for the
                            // client to turn into a filter, while the visible text is the
                            // highlighted type name and value.
                            matchedItems.Add(string.Format("<span data-type='{0}' data-key='{1}' data-value='{2}'>{3}: {4}</span>",
                                System.Web.HttpUtility.HtmlEncode(item.Type.ToString()),
                                System.Web.HttpUtility.HtmlEncode(item.Key),
                                System.Web.HttpUtility.HtmlEncode(item.Value),
                                HighlightQueryTerms(item.Type.ToString().SplitCamelCase(), queryTerms),
                                HighlightQueryTerms(item.Value, queryTerms)));
                        }
                        else
                        {
                            matchedItemCount++;
                        }
                    }

                    if (matchedItemCount > 0)
                    {
                        matchedItems.Add("<span class='noAction'>+" + matchedItemCount + " More Results</span>");
                    }

                    // Appended last, so "Back" follows the results and the "More Results" line.
                    matchedItems.Add(
                        !matchedItems.Any() ?
                        "<strong class='noAction noResults'>No Results Found</strong>" :
                        "<strong class='goBack'>Back</strong>");
                }
            }

            return this.Content(string.Join("\n", matchedItems.ToArray()));
        }

        // Wraps every case-insensitive occurrence of any query term in a hilight span and
        // HTML-encodes all text around and inside the spans. For "English" with the term "en", the
        // output is a span around "En" followed by "glish".
        private static string HighlightQueryTerms(string text, string[] queryTerms)
        {
            // Terms are regex-escaped, so characters such as "." or "+" match literally; matches
            // are found left to right without overlapping.
            var pattern = string.Join("|", queryTerms.Select(System.Text.RegularExpressions.Regex.Escape));
            var builder = new System.Text.StringBuilder();
            var last = 0;
            foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(text, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                // Encodes the unmatched stretch between the previous match and this one.
                builder.Append(System.Web.HttpUtility.HtmlEncode(text.Substring(last, match.Index - last)));
                builder.Append("<span class='hilight'>").Append(System.Web.HttpUtility.HtmlEncode(match.Value)).Append("</span>");
                last = match.Index + match.Length;
            }

            // Appends whatever follows the last match, or the whole text when nothing matched.
            builder.Append(System.Web.HttpUtility.HtmlEncode(text.Substring(last)));
            return builder.ToString();
        }

        // An item matches when each query word occurs, case-insensitively and literally, in either
        // its display value or its type name, so "english lang" matches the English language term.
        private bool ItemMatchesQueryTerms(string[] queryTerms, TreeFilterSearchTerm item)
        {
            return
                queryTerms.All(queryValue =>
                    System.Text.RegularExpressions.Regex.IsMatch(item.Value, System.Text.RegularExpressions.Regex.Escape(queryValue), System.Text.RegularExpressions.RegexOptions.IgnoreCase) ||
                    System.Text.RegularExpressions.Regex.IsMatch(item.Type.ToString(), System.Text.RegularExpressions.Regex.Escape(queryValue), System.Text.RegularExpressions.RegexOptions.IgnoreCase));
        }

        // Builds a slash-separated path of URL segments from the topmost ancestor down, so c under
        // b under a gives "a/b/c".
        private string GetCategoryPath(Category category)
        {
            var retVal = category.UrlSegment;
            var parent = category.Parent;

            // intentional escape mechanism: if there are more than 20 nested categories then we're 99.99999999999% sure this is an infinite loop
            // (or more likely an incorrect database state where a category is it's own distant ancestor)
            var catCount = 0;
            // The loop prepends at most 20 ancestor segments before it stops.
            const int CatLimit = 20;

            while (parent != null && catCount++ < CatLimit)
            {
                retVal = parent.UrlSegment + "/" + retVal;
                parent = parent.Parent;
            }

            return retVal;
        }

        // Builds the searchable filter terms and caches them for two minutes per website, so
        // FilterSearch reuses them between keystrokes. Languages come first with the default
        // language ahead of the rest, then personas as customer segments, device types, and the
        // two status terms. Finally "Missing - " variants of each language, persona and device are
        // added with keys prefixed "MISSING:".
        private IEnumerable<TreeFilterSearchTerm> GetTreeFilterSearchTerms()
        {
            return
                this.CacheManager.Get("ShellController:GetTreeFilterSearchTerms_" + this.ContentContextProvider.CurrentWebsite.Id, () =>
                {
                    // OrderBy(!IsDefault) puts the default language first, because false sorts
                    // before true, and the remaining languages follow by description.
                    var websiteLanguages = this.ContentContextProvider.CurrentWebsite.WebsiteLanguages.OrderBy(o => !o.IsDefault).ThenBy(o => o.Language.Description).ToList();
                    var personas = this.UnitOfWork.GetRepository<Persona>().GetTable().OrderBy(o => o.Name).ToList();
                    // Device terms use the enum name as both key and value, in the enum's declared
                    // order.
                    var deviceTypes = Enum.GetValues(typeof(DeviceType)).Cast<DeviceType>().Select(o => o.ToString()).ToList();
                    return
                        websiteLanguages
                            .Select(o => new TreeFilterSearchTerm { Key = o.Language.Id.ToString(), Value = o.Language.Description, Type = TreeFilterSearchType.Language })
                            .Concat(personas.Select(o => new TreeFilterSearchTerm { Key = o.Id.ToString(), Value = o.Name, Type = TreeFilterSearchType.CustomerSegment }))
                            .Concat(deviceTypes.Select(o => new TreeFilterSearchTerm { Key = o, Value = o, Type = TreeFilterSearchType.Device }))
                            .Concat(new[]
                                    {
                                        new TreeFilterSearchTerm { Key = TreeFilterStatusType.Unpublished.ToString(), Value = TreeFilterStatusType.Unpublished.ToString(), Type = TreeFilterSearchType.Status },
                                        new TreeFilterSearchTerm { Key = TreeFilterStatusType.WaitingForApproval.ToString(), Value = TreeFilterStatusType.WaitingForApproval.ToString().SplitCamelCase(), Type = TreeFilterSearchType.Status },
                                    })
                            .Concat(websiteLanguages.Select(o => new TreeFilterSearchTerm { Key = "MISSING:" + o.Language.Id.ToString(), Value = "Missing - " + o.Language.Description, Type = TreeFilterSearchType.Language }))
                            .Concat(personas.Select(o => new TreeFilterSearchTerm { Key = "MISSING:" + o.Id.ToString(), Value = "Missing - " + o.Name, Type = TreeFilterSearchType.CustomerSegment }))
                            .Concat(deviceTypes.Select(o => new TreeFilterSearchTerm { Key = "MISSING:" + o, Value = "Missing - " + o, Type = TreeFilterSearchType.Device }))
                            .ToList();
                }, TimeSpan.FromMinutes(2));
        }

        // Serializes through Newtonsoft with the default contract resolver, so property names such
        // as ContentTree keep their C# casing instead of being camel-cased.
        private JsonResult JsonResult(object data, JsonRequestBehavior behavior)
        {
            return ControllerExtensions.JsonResult(this, data, behavior, new Newtonsoft.Json.JsonSerializerSettings { ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver() });
        }
    }
}
