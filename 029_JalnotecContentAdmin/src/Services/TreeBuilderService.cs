/*
 * Builds the content admin page tree for the current website, plus a separate flat list of
 * top-level templates. Build runs a fixed sequence that shares per-call fields: it resets state
 * and resolves the root node keys, then filters page states. Next it maps each matching state's
 * comma-separated Path into parent-to-child links and queues ancestors and root pages that did not
 * match. Those queued keys are loaded from the ContentPageState table as marked non-matching
 * entries. Finally it recurses from the fixed root keys into nodes, sorting and flagging children.
 * Node keys take the form "variantKey-contentKey", and a key ending in "-" stands for a variant
 * root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.ContentAdmin.Models.Shell;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.ContentAdmin.Services.Interfaces;
using Jalnotec.Data.Entities;
using static Jalnotec.Data.Entities.Experiment;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.ContentAdmin.Services
{
    public class TreeBuilderService : ITreeBuilderService, IDependency
    {
        #region Private & Protected
        /// <summary>
        /// Node keys that must appear in the tree but were not returned by the filter, such as
        /// ancestors of matches and the fixed root pages; may hold duplicates, which are removed
        /// before querying.
        /// </summary>
        private IList<string> neededPageStates;
        /// <summary>
        /// Maps a parent node key to its ordered, duplicate-free child keys; the empty-string key
        /// holds top-level pages and "Experiment" holds the first path element of experiment
        /// variants.
        /// </summary>
        private IDictionary<string, IList<string>> parentToChildren;
        /// <summary>
        /// Node key to the page states for it; filled by the filter service and then extended with
        /// non-matching entries, so every key a node is built for must end up here.
        /// </summary>
        private IDictionary<string, List<ContentPageState>> statesMatchingFilters;
        private string headerNodeKey;
        private string footerNodeKey;
        private string homePageNodeKey;
        private string maintenancePageNodeKey;
        private string mobileShopPageNodeKey;
        private string mobileSearchLandingPageNodeKey;
        private string mobileAccountPageNodeKey;
        private string mobileCartPageNodeKey;
        private string baseUrl;
        private bool isMobileApp;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly ITreeFilterService TreeFilterService;
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly ICookieManager CookieManager;
        #endregion

        public TreeBuilderService(IUnitOfWorkFactory unitOfWorkFactory, IContentContextProvider contentContextProvider, IContentModeProvider contentModeProvider, ITreeFilterService treeFilterService, ICookieManager cookieManager)
        {
            // One unit of work is taken per service instance and reused by the repository below
            // and by later table queries.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentContextProvider = contentContextProvider;
            this.ContentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
            this.ContentModeProvider = contentModeProvider;
            this.TreeFilterService = treeFilterService;
            this.CookieManager = cookieManager;
        }

        /// <summary>
        /// Caller's list is modified: in Viewing mode a Published status term is appended to it.
        /// The steps must run in this order because each reads fields the previous one fills.
        /// </summary>
        public IList<ContentTreeNodeModel> Build(IList<TreeFilterSearchTerm> filterTerms)
        {
            this.InitializePrivateVariables();
            
            if (this.ContentModeProvider.CurrentContentMode == ContentMode.Viewing)
            {
                filterTerms.Add(new TreeFilterSearchTerm { Key = TreeFilterStatusType.Published.ToString(), Type = TreeFilterSearchType.Status });
            }

            // Replaces any dictionary from an earlier call; InitializePrivateVariables does not
            // reset this field.
            this.statesMatchingFilters = this.TreeFilterService.FilterContent(filterTerms);

            this.BuildOutParentToChildrenAndNeededPageStates();

            this.EnsureRootPagesAreIncluded();

            this.AddUnmatchingFilters();

            return this.BuildNodes();
        }

        public bool IsMobileApp()
        {
            // Only a cookie value equal to "true", ignoring case, selects the mobile layout; any
            // other value builds the desktop roots.
            var cookieValue = this.CookieManager.Get("cms_IsMobileApp");
            return cookieValue.EqualsIgnoreCase("true");
        }
        
        private void InitializePrivateVariables()
        {
            // Resets the collections so repeated Build calls on the same instance do not carry
            // over links or queued keys.
            this.neededPageStates = new List<string>();
            this.parentToChildren = new Dictionary<string, IList<string>>();
            // A microsite prefixes node URLs, e.g. microsite "shop" gives "/shop/Content/Item/".
            this.baseUrl = SiteContext.Current.Microsite.IsNotBlank() ? "/" + SiteContext.Current.Microsite + "/Content/Item/" : "/Content/Item/";

            var websiteId = this.ContentContextProvider.CurrentWebsite.Id;
            this.headerNodeKey = this.GetNodeKeyFor(websiteId, "Header");
            this.footerNodeKey = this.GetNodeKeyFor(websiteId, "Footer");
            this.homePageNodeKey = this.GetNodeKeyFor(websiteId, "Home");
            this.maintenancePageNodeKey = this.GetNodeKeyFor(websiteId, "Maintenance");
            this.mobileShopPageNodeKey = this.GetNodeKeyFor(websiteId, "Shop", true);
            this.mobileSearchLandingPageNodeKey = this.GetNodeKeyFor(websiteId, "Search", true);
            this.mobileAccountPageNodeKey = this.GetNodeKeyFor(websiteId, "Account", true);
            this.mobileCartPageNodeKey = this.GetNodeKeyFor(websiteId, "Cart", true);
            this.isMobileApp = this.IsMobileApp();
        }

        /// <summary>
        /// When the variant has more than one content key, the key is left as "variantKey-", which
        /// PopulateContentPageNode treats as a variant root. For example, variant 12 with content
        /// 34 alone gives "12-34", while variant 12 with contents 34 and 35 gives "12-".
        /// </summary>
        private string GetNodeKeyFor(Guid websiteId, string pageName, bool isMobilePage = false)
        {
            var variantKey = isMobilePage
                ? this.ContentItemRepository.GetMobileVariantKeyByName(pageName, websiteId, true).Value
                : this.ContentItemRepository.GetVariantKeyByName(pageName, websiteId, true).Value;
            var contentKeys = this.ContentItemRepository.GetContentKeysForVariant(variantKey);
            var hasVariants = contentKeys.Count() > 1;
            // With zero content keys the First call throws instead of returning a key.
            return variantKey + "-" + (hasVariants ? string.Empty : contentKeys.First().ToString());
        }

        /// <summary>
        /// For each matching state, only its first state's Path is used; the path is walked from
        /// its last element to its first. Each element's parent is the element before it. The first
        /// element's parent is "Experiment" for experiment variants, otherwise the empty string.
        /// For example, Path "A,B,C" links B→C, A→B and ""→A.
        /// </summary>
        private void BuildOutParentToChildrenAndNeededPageStates()
        {
            foreach (var state in this.statesMatchingFilters)
            {
                var firstContentPageStateForKey = state.Value.First();
                var paths = firstContentPageStateForKey.Path.Split(',').ToArray();

                for (int i = paths.Length - 1; i >= 0; i--)
                {
                    var parentPageKey = i > 0 ? paths[i - 1] : firstContentPageStateForKey.IsExperimentVariant ? "Experiment" : string.Empty;
                    var childPageKey = paths[i];

                    IList<string> children;
                    if (!this.parentToChildren.TryGetValue(parentPageKey, out children))
                    {
                        children = new List<string>();
                        this.parentToChildren[parentPageKey] = children;
                    }
                    
                    if (!children.Contains(childPageKey))
                    {
                        children.Add(childPageKey);
                    }
                    
                    // Any path element that has no matching entry is queued, so its node can be
                    // built later instead of making the tree lookup fail.
                    if (!this.statesMatchingFilters.ContainsKey(childPageKey))
                    {
                        this.neededPageStates.Add(childPageKey);
                    }
                }
            }
        }

        /// <summary>
        /// Queues each fixed root page that the filter excluded, because BuildNodes always builds
        /// these eight keys and would otherwise find no entry for them.
        /// </summary>
        private void EnsureRootPagesAreIncluded()
        {
            if (!this.statesMatchingFilters.ContainsKey(this.headerNodeKey))
            {
                this.neededPageStates.Add(this.headerNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.footerNodeKey))
            {
                this.neededPageStates.Add(this.footerNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.homePageNodeKey))
            {
                this.neededPageStates.Add(this.homePageNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.maintenancePageNodeKey))
            {
                this.neededPageStates.Add(this.maintenancePageNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.mobileShopPageNodeKey))
            {
                this.neededPageStates.Add(this.mobileShopPageNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.mobileSearchLandingPageNodeKey))
            {
                this.neededPageStates.Add(this.mobileSearchLandingPageNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.mobileAccountPageNodeKey))
            {
                this.neededPageStates.Add(this.mobileAccountPageNodeKey);
            }

            if (!this.statesMatchingFilters.ContainsKey(this.mobileCartPageNodeKey))
            {
                this.neededPageStates.Add(this.mobileCartPageNodeKey);
            }
        }

        private void AddUnmatchingFilters()
        {
            // With nothing queued, the database query is skipped.
            if (!this.neededPageStates.Any())
            {
                return;
            }

            var distinctNeededPageStates = this.neededPageStates.Distinct();

            // Projects four columns and keeps only rows whose composed "VariantKey-ContentKey" is
            // one of the queued keys.
            var unmatchingContentPageStatesQuery = from o in this.UnitOfWork.GetRepository<ContentPageState>().GetTable()
                                                   select new
                                                   {
                                                       o.ContentKey,
                                                       o.VariantKey,
                                                       o.Name,
                                                       o.SortOrder
                                                   } into o
                                                   where distinctNeededPageStates.Contains(o.VariantKey + "-" + o.ContentKey)
                                                   select o;

            var unmatchingContentPageStates = unmatchingContentPageStatesQuery.ToList();

            // Distinct on the anonymous type compares all four projected values, so identical rows
            // collapse while rows differing in name or sort order remain separate.
            foreach (var state in unmatchingContentPageStates.Distinct())
            {
                // The marker subclass is what later gives the node the "hl-nonmatch" class. A
                // queued key with no row in the table gets no entry here, and building that node
                // then throws.
                var states = new List<ContentPageState> { new UnmatchingContentPageState { ContentKey = state.ContentKey, VariantKey = state.VariantKey, Name = state.Name, SortOrder = state.SortOrder } };
                // The keys are absent from the matching set because only non-matching keys were
                // queued; several rows for one key keep a single entry.
                this.statesMatchingFilters[state.VariantKey + "-" + state.ContentKey] = states;
            }
        }

        /// <summary>
        /// The mobile-app cookie selects either the four mobile roots or the header, footer, home
        /// and maintenance roots, never both sets.
        /// </summary>
        private IList<ContentTreeNodeModel> BuildNodes()
        {
            var nodes = new List<ContentTreeNodeModel>();

            if (this.isMobileApp)
            {
                var shopRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-mobileshoppage" };
                var shopPageNode = this.PopulateContentPageNode(this.mobileShopPageNodeKey, shopRootNode);
                // Mobile roots keep "VariantRoot" when the key names a multi-content variant;
                // otherwise their type is replaced by the mobile page type.
                shopPageNode.Type = shopPageNode.Type == "VariantRoot" ? shopPageNode.Type : "MobileShop";
                shopPageNode.IsDeletable = false;
                nodes.Add(shopPageNode);

                var searchRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-mobilesearchlandingpage" };
                var searchPageNode = this.PopulateContentPageNode(this.mobileSearchLandingPageNodeKey, searchRootNode);
                searchPageNode.Type = searchPageNode.Type == "VariantRoot" ? searchPageNode.Type : "MobileSearchLanding";
                searchPageNode.IsDeletable = false;
                nodes.Add(searchPageNode);

                var accountRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-mobileaccountpage" };
                var accountPageNode = this.PopulateContentPageNode(this.mobileAccountPageNodeKey, accountRootNode);
                accountPageNode.Type = accountPageNode.Type == "VariantRoot" ? accountPageNode.Type : "MobileAccount";
                accountPageNode.IsDeletable = false;
                nodes.Add(accountPageNode);

                var cartRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-mobilecartpage" };
                var cartPageNode = this.PopulateContentPageNode(this.mobileCartPageNodeKey, cartRootNode);
                cartPageNode.Type = cartPageNode.Type == "VariantRoot" ? cartPageNode.Type : "MobileCart";
                cartPageNode.IsDeletable = false;
                nodes.Add(cartPageNode);
                
                return nodes;
            }

            var headerRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-header" };
            var headerPageNode = this.PopulateContentPageNode(this.headerNodeKey, headerRootNode);
            // Header and footer always get their fixed types and are never deletable, even when
            // their key is a variant root.
            headerPageNode.Type = "Header";
            headerPageNode.IsDeletable = false;
            nodes.Add(headerPageNode);

            var footerRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-footer" };
            var footerPageNode = this.PopulateContentPageNode(this.footerNodeKey, footerRootNode);
            footerPageNode.Type = "Footer";
            footerPageNode.IsDeletable = false;
            nodes.Add(footerPageNode);

            var homeRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-homepage" };
            // The home node keeps the type and deletable flag computed for it.
            nodes.Add(this.PopulateContentPageNode(this.homePageNodeKey, homeRootNode));

            var maintenanceRootNode = new RootContentTreeNodeModel { BaseCssClass = "sec-maintenance" };
            var maintenanceNode = this.PopulateContentPageNode(this.maintenancePageNodeKey, maintenanceRootNode);
            maintenanceNode.Type = "MaintenancePage";
            nodes.Add(maintenanceNode);
            return nodes;
        }

        /// <summary>
        /// Builds one node and, recursively, its whole subtree from parentToChildren, taking
        /// display data from the first state in the entry. Throws ArgumentException listing the
        /// known keys when nodeKey has no entry.
        /// </summary>
        private ContentTreeNodeModel PopulateContentPageNode(string nodeKey, ContentTreeNodeModel contentPageNode = null, ContentTreeNodeModel parentPageNode = null)
        {
            List<ContentPageState> contentPageState;
            if (!this.statesMatchingFilters.TryGetValue(nodeKey, out contentPageState))
            {
                throw new ArgumentException($"The dictionary did not contain a entry for the nodeKey of {nodeKey} but it did for the keys {string.Join(", ", this.statesMatchingFilters.Keys.ToArray())}");
            }

            if (contentPageNode == null)
            {
                contentPageNode = new ContentTreeNodeModel();
            }

            var state = contentPageState.First();
            contentPageNode.Title = state.Name;
            contentPageNode.Key = nodeKey;
            contentPageNode.ParentKey = parentPageNode?.Key ?? string.Empty;
            contentPageNode.ParentContentKey = parentPageNode?.ContentKey;
            contentPageNode.CssClass = string.Empty;
            contentPageNode.SortOrder = state.SortOrder;

            contentPageNode.VariantName = state.VariantName;
            contentPageNode.IsDefaultVariant = state.IsDefaultVariant;
            contentPageNode.IsVariant = state.IsVariant;
            contentPageNode.HasParentWebsite = this.ContentContextProvider.CurrentWebsite.ParentWebsiteId.HasValue;

            // Experiment fields are copied only for a non-blank status other than Stale. In
            // Viewing mode the status must also be Completed, because && binds tighter than ||. In
            // Previewing and Editing any such status is copied.
            if (!state.ExperimentStatus.IsBlank())
            {
                if (!state.ExperimentStatus.EqualsIgnoreCase(StatusType.Stale.ToString()))
                {
                    if (this.ContentModeProvider.CurrentContentMode == ContentMode.Viewing && state.ExperimentStatus == StatusType.Completed.ToString()
                        || this.ContentModeProvider.CurrentContentMode == ContentMode.Previewing
                        || this.ContentModeProvider.CurrentContentMode == ContentMode.Editing)
                    {
                        contentPageNode.ExperimentId = state.ExperimentId;
                        contentPageNode.IsExperiment = state.IsExperiment;
                        contentPageNode.IsExperimentVariant = state.IsExperimentVariant;
                        contentPageNode.ExperimentStatus = state.ExperimentStatus;
                    }
                }
            }

            if (state.IsVariant && !state.VariantName.IsBlank())
            {
                contentPageNode.Title = contentPageNode.Title + " - " + state.VariantName;
            }

            // A key ending in "-" has no content part, so it is typed as a variant root regardless
            // of linking.
            if (contentPageNode.Key.EndsWith("-"))
            {
                contentPageNode.Type = "VariantRoot";
            }
            else if (state.LinkedToContentKey != null)
            {
                contentPageNode.Type = "LinkedContentPage";
            }
            else
            {
                contentPageNode.Type = "ContentPage";
            }

            if (state.LinkedToContentKey != null)
            {
                contentPageNode.IsLinked = true;
                contentPageNode.CssClass += "hl-linked ";
            }

            // A variant root takes its number from the variant part of the key, and other nodes
            // from the content part. For example, "12-" gives ContentKey 12 and URL
            // "/Content/VariantRoot/12", while "12-34" gives 34 and baseUrl plus "34". A
            // non-numeric segment makes Convert.ToInt32 throw.
            contentPageNode.ContentKey = Convert.ToInt32(contentPageNode.Type == "VariantRoot" ? contentPageNode.Key.Split('-').First() : contentPageNode.Key.Split('-').Last());
            contentPageNode.Url = contentPageNode.Type == "VariantRoot" ? "/Content/VariantRoot/" + contentPageNode.Key.Split('-').First()
                                  : this.baseUrl + contentPageNode.Key.Split('-').Last();
            contentPageNode.IsDeletable = state.IsDeletable;
            // Unpublished and future flags check every state in the entry, not only the first.
            // Classes are appended with a trailing space so several can accumulate.
            if (contentPageState.Any(o => o.IsUnpublished == true))
            {
                contentPageNode.CssClass += "hl-unpub ";
            }

            if (state is UnmatchingContentPageState)
            {
                contentPageNode.CssClass += "hl-nonmatch ";
            }

            if (contentPageState.Any(o => o.FuturePublishOn > DateTimeProvider.Current.Now || o.RollbackOn > DateTimeProvider.Current.Now))
            {
                contentPageNode.CssClass += "hl-future ";
            }
            
            // Children are always initialised, so callers can enumerate them even for leaves.
            contentPageNode.Children = new List<ContentTreeNodeModel>();

            IList<string> childKeys;
            if (this.parentToChildren.TryGetValue(nodeKey, out childKeys))
            {
                foreach (var childKey in childKeys)
                {
                    contentPageNode.Children.Add(this.PopulateContentPageNode(childKey, null, contentPageNode));
                }
            }

            // Experiment variant children are added after the regular children and before the sort
            // below, so they take part in the ordering.
            if (contentPageNode.IsExperiment)
            {
                if (contentPageNode.ExperimentId.HasValue)
                {
                    this.PopulateContentPageNodeForExperiment(contentPageNode, contentPageNode);
                }
            }
            if (contentPageNode.Children.Any())
            {
                contentPageNode.HasChildren = true;
                // Children are ordered with experiment variants first, then variants, then plain
                // pages, each group by SortOrder. A child that is both an experiment variant and a
                // variant is placed in the first group only.
                contentPageNode.Children = contentPageNode.Children.Where(o => o.IsExperimentVariant).OrderBy(o => o.SortOrder).Concat(contentPageNode.Children.Where(o => o.IsVariant && !o.IsExperimentVariant).OrderBy(o => o.SortOrder)).Concat(contentPageNode.Children.Where(o => !o.IsExperimentVariant && !o.IsVariant).OrderBy(o => o.SortOrder)).ToList();
                // Counts only non-default variants among the direct children.
                contentPageNode.VariantsCount = contentPageNode.Children.Count(x => x.IsVariant && !x.IsDefaultVariant);
            }

            if (contentPageNode.Type == "VariantRoot")
            {
                if (contentPageNode.Children.Any(o => o.IsExperiment && o.IsVariant))
                {
                    contentPageNode.HasExperimentOnVariant = true;
                }
            }
            return contentPageNode;
        }

        private void PopulateContentPageNodeForExperiment(ContentTreeNodeModel existingNode, ContentTreeNodeModel parentPageNode)
        {
            // Collects the node keys of every non-retracted state for this website that shares the
            // node's experiment id, using the same "VariantKey-ContentKey" form as the tree keys.
            var experimentVariantNodeKeys = this.UnitOfWork.GetRepository<ContentPageState>().GetTable().Where(o => o.WebsiteId == this.ContentContextProvider.CurrentWebsite.Id && !o.IsRetracted && o.ExperimentId == existingNode.ExperimentId).Select(o => o.VariantKey + "-" + o.ContentKey).ToList();
            if (this.parentToChildren.TryGetValue("Experiment", out var childKeys))
            {
                // Only experiment-variant pages linked under the "Experiment" bucket during path
                // building and belonging to this experiment are attached. They are built with the
                // experiment node as parent, so their ParentKey is that node's key.
                foreach (var key in childKeys.Where(o => experimentVariantNodeKeys.Contains(o)))
                {
                    existingNode.Children.Add(this.PopulateContentPageNode(key, null, parentPageNode));
                }
            }
        }

        /// <summary>
        /// Marker type for states loaded only to fill gaps in the tree; checked with "is" when
        /// assigning CSS classes.
        /// </summary>
        private class UnmatchingContentPageState : ContentPageState { }

        public ContentTreeNodeModel LoadTemplates()
        {
            // Template children are loaded eagerly here, while LoadChildrenUrl gives a route for
            // reloading them.
            var templatesNode = new RootContentTreeNodeModel
                {
                    Title = "Templates",
                    Key = "ROOT-Templates",
                    BaseCssClass = "sec-templates",
                    LoadChildrenUrl = "/ContentAdmin/Tree/Templates",
                    Type = "Templates",
                    Children = this.LoadTemplateNodes()
                };

            templatesNode.HasChildren = templatesNode.Children.Any();
            return templatesNode;
        }

        public IList<ContentTreeNodeModel> LoadTemplateNodes()
        {
            // ToList runs the query before the projection, so node construction and title ordering
            // happen in memory. Only non-deleted templates without a parent are included.
            return this.UnitOfWork.GetRepository<ContentItem>().GetTable().Where(o => o.IsTemplate && o.ParentKey == null && !o.IsDeleted).ToList().Select(o => new ContentTreeNodeModel { Title = o.Name, ContentKey = o.ContentKey, Key = o.ContentKey.ToString(), Url = $"/Content/Item/{o.ContentKey}", Type = "Template" }).OrderBy(o => o.Title).ToList();
        }
    }
}
