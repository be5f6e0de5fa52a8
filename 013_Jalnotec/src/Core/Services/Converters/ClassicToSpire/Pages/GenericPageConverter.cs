/*
 * Turns one classic content-tree node into a Spire Node and its Pages. Each Page gets one
 * PageVersion whose value is a PageModel serialized to JSON. Control runs from Convert to
 * CreateSpireNode, then node fields, pages, page fields, versions, the page model, and last its
 * widgets. Every step shares the ContentKeyToIdMap and LayoutPageModels on the parameter. Keys are
 * registered there as Spire ids are made, and later lookups need parents and templates to have
 * been converted earlier. Page and widget converters are resolved by name, and unknown names fall
 * back to "Generic".
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentAdmin.Models.Shell;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets;
using Jalnotec.Core.WebFramework.Contents;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Spire.Models;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    using global::Jalnotec.Common.Dependencies;
    using global::Jalnotec.Common.Logging;

    [DependencyName("Generic")]
    public class GenericPageConverter : AbstractContentModelConverter, IPageConverter
    {
        /// <summary>
        /// Taken once from the factory in the constructor, so every repository and query of this
        /// converter instance goes through the same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRetrievalService RetrievalService;

        public GenericPageConverter(IUnitOfWorkFactory unitOfWorkFactory, IRetrievalService retrievalService)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.RetrievalService = retrievalService;
        }

        public virtual Node Convert(PageConvertParameter parameter)
        {
            // Variants get no node of their own. Their pages are made inside the VariantRoot
            // parent's node by CreateSpirePages.
            if (parameter.ClassicNode.IsVariant)
            {
                return null;
            }

            return this.CreateSpireNode(parameter);
        }

        protected virtual Node CreateSpireNode(PageConvertParameter parameter)
        {
            Node spireNode = this.UnitOfWork.GetRepository<Node>().Create();

            // Registered before the fields are filled, so children and widgets converted later can
            // find this node's id. Dictionary.Add throws ArgumentException if the key is already
            // present.
            parameter.ContentKeyToIdMap.Add(
                parameter.ClassicNode.ContentKey, spireNode.Id);

            this.PopulateNodeFields(parameter, spireNode);
            spireNode.Pages = this.CreateSpirePages(parameter, spireNode);

            return spireNode;
        }

        protected virtual void PopulateNodeFields(PageConvertParameter parameter, Node spireNode)
        {
            spireNode.Type = this.GetNodeType(parameter, spireNode);
            // The parent's key must already be in the map, or the indexer throws
            // KeyNotFoundException, so parents have to be converted before their children.
            spireNode.ParentId = !parameter.ClassicNode.ParentContentKey.HasValue ? (Guid?)null : parameter.ContentKeyToIdMap[parameter.ClassicNode.ParentContentKey.Value];
            spireNode.SortOrder = parameter.ClassicNode.SortOrder;
        }

        public virtual string GetNodeType(PageConvertParameter parameter, Node spireNode)
        {
            // Classic class names listed in the table are renamed, and others pass through.
            // ProductDetailPage becomes ProductDetailsPage, while a class with no entry keeps its
            // own name.
            IDictionary<string, string> pageTypeMapping = this.GetPageTypeMapping();

            return pageTypeMapping.ContainsKey(parameter.ContentItem.Class)
                ? pageTypeMapping[parameter.ContentItem.Class]
                : parameter.ContentItem.Class;
        }

        protected virtual IList<Page> CreateSpirePages(PageConvertParameter parameter, Node spireNode)
        {
            IRepository<Page> pageRepository = this.UnitOfWork.GetRepository<Page>();
            List<Page> result = new List<Page>();

            // A VariantRoot yields a shared page plus one page per variant child. Any other node
            // yields a single page.
            if (parameter.ClassicNode.Type == "VariantRoot")
            {
                Page commonSpirePage = pageRepository.Create();

                // The shared page skips PopulatePageFields. In CreatePageModel its model is typed
                // VariantRootPage and gets an empty widget list.
                commonSpirePage.IsShared = true;
                commonSpirePage.PageVersions = this.CreateSpirePageVersions(
                    parameter, spireNode, commonSpirePage);

                result.Add(commonSpirePage);

                // Only direct children flagged as variants are taken. The parent key check leaves
                // out anything whose parent is some other node.
                List<ContentTreeNodeModel> variants = parameter.ClassicNode.Children
                    .Where(o => o.ParentContentKey == parameter.ClassicNode.ContentKey && o.IsVariant)
                    .ToList();

                foreach (ContentTreeNodeModel variant in variants)
                {
                    Page spirePage = pageRepository.Create();

                    // Unlike the node case, a variant's content key maps to its Page id, not to a
                    // Node id.
                    parameter.ContentKeyToIdMap.Add(variant.ContentKey, spirePage.Id);
                    // Read without change tracking, with the rule manager, its type, its clauses,
                    // and each clause option's type loaded eagerly, so the whole rule graph comes
                    // along when it is attached to the page.
                    ContentItem contentItem = this.UnitOfWork.GetRepository<ContentItem>().GetTableAsNoTracking()
                        .Include(o => o.RuleManager)
                        .ThenInclude(rm => rm.RuleType)
                        .Include(o => o.RuleManager)
                        .ThenInclude(rm => rm.RuleClauses)
                        .Include(o => o.RuleManager)
                        .ThenInclude(rm => rm.RuleClauses)
                        .ThenInclude(rc => rc.RuleTypeOption)
                        .Include(o => o.RuleManager)
                        .ThenInclude(rm => rm.RuleClauses)
                        .ThenInclude(rc => rc.RuleTypeOption)
                        .ThenInclude(rto => rto.RuleType)
                        .FirstOrDefault(o => o.ContentKey == variant.ContentKey);
                    // Passes the map, the layout list and the lookup collections by reference, so
                    // keys and layouts registered while converting this variant stay visible to
                    // the rest of the run.
                    PageConvertParameter variantParameter = new PageConvertParameter
                    {
                        ClassicNode = variant,
                        AllClassicNodes = parameter.AllClassicNodes,
                        ContentItem = contentItem,
                        AllContentItemFields = parameter.AllContentItemFields,
                        ContentKeyToIdMap = parameter.ContentKeyToIdMap,
                        WebsiteId = parameter.WebsiteId,
                        AllContentItems = parameter.AllContentItems,
                        LayoutPageModels = parameter.LayoutPageModels
                    };

                    this.PopulatePageFields(variantParameter, spireNode, spirePage);
                    spirePage.RuleManager = contentItem.RuleManager;
                    if (spirePage.RuleManager != null)
                    {
                        spirePage.RuleManager.Name = "Page";
                    }
                    spirePage.PageVersions = this.CreateSpirePageVersions(
                        variantParameter, spireNode, spirePage);

                    result.Add(spirePage);
                }
            }
            else
            {
                Page spirePage = pageRepository.Create();

                this.PopulatePageFields(parameter, spireNode, spirePage);
                spirePage.PageVersions = this.CreateSpirePageVersions(
                    parameter, spireNode, spirePage);

                result.Add(spirePage);
            }

            return result;
        }

        protected virtual void PopulatePageFields(PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            // A non-variant page is always the default. A variant is the default only when its
            // classic node says so.
            spirePage.IsDefaultVariant = !parameter.ClassicNode.IsVariant || parameter.ClassicNode.IsDefaultVariant;
            if (parameter.ClassicNode.IsVariant)
            {
                spirePage.VariantName = parameter.ClassicNode.VariantName;
            }

            if (parameter.ContentItem.TemplateContentKey.HasValue)
            {
                // The template must have been converted earlier so that its key is in the map.
                // LayoutPageId stays null when no collected layout model has that node id.
                Guid layoutNodeId = parameter.ContentKeyToIdMap[parameter.ContentItem.TemplateContentKey.Value];

                spirePage.LayoutPageId = parameter.LayoutPageModels.FirstOrDefault(o => o.NodeId == layoutNodeId)?.Id;
            }
        }

        protected virtual IList<PageVersion> CreateSpirePageVersions(
          PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            // Exactly one version is made per page, published at the current time under the name
            // "system".
            PageVersion pageVersion = this.UnitOfWork.GetRepository<PageVersion>().Create();

            pageVersion.PublishOn = DateTimeProvider.Current.Now;
            pageVersion.PublishedBy = "system";

            PageModel pageModel = this.CreatePageModel(parameter, spireNode, spirePage);

            pageVersion.Value = this.Serialize(pageModel);

            // Layout page models are collected here so that pages converted afterwards can resolve
            // their LayoutPageId against them.
            if (spireNode.Type == "Layout")
            {
                parameter.LayoutPageModels.Add(pageModel);
            }

            return new List<PageVersion>
            {
                pageVersion
            };
        }

        protected virtual PageModel CreatePageModel(PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            PageModel result = new PageModel
            {
                Id = spirePage.Id,
                NodeId = spireNode.Id,
                ParentId = spireNode.ParentId ?? Guid.Empty,
                Type = spirePage.IsShared ? "VariantRootPage" : spireNode.Type,
                Name = parameter.ContentItem.Name,
                WebsiteId = parameter.WebsiteId
            };

            if (parameter.ClassicNode.IsVariant)
            {
                result.VariantName = parameter.ClassicNode.VariantName;
            }

            if (parameter.ContentItem.TemplateContentKey.HasValue)
            {
                Guid layoutNodeId = parameter.ContentKeyToIdMap[parameter.ContentItem.TemplateContentKey.Value];

                result.LayoutPageId = parameter.LayoutPageModels.FirstOrDefault(o => o.NodeId == layoutNodeId)?.Id;
            }

            this.PopulateContentModelFields(parameter, spireNode, spirePage, result);

            // Shared variant-root pages hold no widgets; only the pages of their variants carry
            // them.
            result.Widgets = !spirePage.IsShared
                ? this.GetWidgets(parameter, spireNode, spirePage)
                : new List<WidgetModel>();

            return result;
        }

        protected override string GetContentModelFieldName(ContentItemField itemField, ContentItem item)
        {
            // The classic Url field is stored under urlSegment in the Spire model. Other names
            // follow the base mapping.
            return itemField.FieldName == "Url" ? "urlSegment" : base.GetContentModelFieldName(itemField, item);
        }

        protected override object GetContentModelFieldValue(ContentItemField itemField, ContentItem item)
        {
            // A value with no slash, such as Home, comes back unchanged.
            return itemField.FieldName == "Url" ? itemField.StringValue.Split('/').Last() // Classic supports url to be as a path (/Mobile/Home for example), but Spire only takes the actual segment.
                : base.GetContentModelFieldValue(itemField, item);
        }

        protected virtual IList<WidgetModel> GetWidgets(PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            // Widgets are looked up by the content key of the parameter's item. On recursion that
            // item is a widget's own item, which yields that widget's children.
            IList<AbstractWidget> classicWidgets = this.RetrievalService.GetAllWidgets(
                parameter.ContentItem.ContentKey);
            List<WidgetModel> result = new List<WidgetModel>();

            foreach (AbstractWidget classicWidget in classicWidgets)
            {
                // Each widget's key is mapped to its existing Id before the map is handed to its
                // converter. A widget met a second time makes Add throw.
                parameter.ContentKeyToIdMap.Add(classicWidget.ContentKey, classicWidget.Id);

                IList<WidgetModel> widgetModels = this.GetWidgetModels(parameter, spireNode, spirePage, classicWidget);

                // A widget whose conversion failed or produced nothing is skipped, and so are its
                // children.
                if (widgetModels == null || widgetModels.Count == 0)
                {
                    continue;
                }

                result.AddRange(widgetModels);

                // The widget's item is matched by its own key or by its variant key, so widgets
                // that belong to variant items are found too.
                ContentItem contentItem = parameter.AllContentItems
                    .FirstOrDefault(o => (o.ContentKey == classicWidget.ContentKey 
                    || o.VariantKey == classicWidget.ContentKey));

                PageConvertParameter pageConvertParameter = new PageConvertParameter
                {
                    ContentItem = contentItem,
                    AllClassicNodes = parameter.AllClassicNodes,
                    AllContentItemFields = parameter.AllContentItemFields,
                    AllContentItems = parameter.AllContentItems,
                    ClassicNode = parameter.ClassicNode,
                    ContentKeyToIdMap = parameter.ContentKeyToIdMap,
                    WebsiteId = parameter.WebsiteId,
                    LayoutPageModels = parameter.LayoutPageModels
                };

                // Child widget models are appended after their parent's, which flattens the whole
                // widget tree into one list for the page.
                IList<WidgetModel> childWidgetModels = this.GetWidgets(pageConvertParameter, spireNode, spirePage);

                if (childWidgetModels != null && childWidgetModels.Count != 0)
                {
                    result.AddRange(childWidgetModels);
                }
            }

            return result;
        }

        protected virtual IList<WidgetModel> GetWidgetModels(
            PageConvertParameter parameter, Node spireNode, Page spirePage, AbstractWidget classicWidget)
        {
            ContentItem classicContentItem = parameter.AllContentItems
                .FirstOrDefault(o => o.ContentKey == classicWidget.ContentKey
                || o.VariantKey == classicWidget.ContentKey);
            IWidgetConverter widgetConverter;

            try
            {
                // The widget class names its converter. When nothing is registered under that
                // name, ActivationException sends the lookup to the Generic converter.
                widgetConverter = this.GetWidgetConverter(classicWidget.Class);
            }
            catch (ActivationException)
            {
                widgetConverter = this.GetWidgetConverter("Generic");
            }

            IList<WidgetModel> result = null;

            try
            {
                result = widgetConverter.Convert(new WidgetConvertParameter
                {
                    ClassicWidget = classicWidget,
                    ContentKeyToIdMap = parameter.ContentKeyToIdMap,
                    WebsiteId = parameter.WebsiteId,
                    SpireNode = spireNode,
                    SpirePage = spirePage,
                    AllContentItemFields = parameter.AllContentItemFields,
                    LayoutPageModels = parameter.LayoutPageModels,
                    ContentItem = classicContentItem,
                    ParentContentItem = parameter.ContentItem,
                });
            }
            catch (Exception ex)
            {
                // Any error inside a widget converter is logged with the class name and stack
                // trace, and the result stays null. The caller then skips that widget instead of
                // failing the whole page.
                LogHelper.For(this).Error(
                    "There was a problem with converting " + classicWidget.Class + ".\r\nMessage: " + ex.Message + ".\r\nStack trace: " + ex.StackTrace + ".", ex);
            }

            return result;
        }

        protected virtual IPageConverter GetPageConverter(string name)
        {
            // Resolved by name from the dependency locator. TemplatePageConverter uses it to find
            // the converter named by a template's page type.
            return DependencyLocator.Current.GetInstance<IPageConverter>(name);
        }

        protected virtual IWidgetConverter GetWidgetConverter(string name)
        {
            return DependencyLocator.Current.GetInstance<IWidgetConverter>(name);
        }

        protected virtual IDictionary<string, string> GetPageTypeMapping()
        {
            // A new dictionary is built on each call. Keys are classic class names and values are
            // Spire node types, some of them paths such as Mobile/Cart.
            return new Dictionary<string, string>
            {
                { "ContentPage", "Page" },
                { "RobotsTxt", "RobotsTxtPage" },
                { "ReviewAndPayPage", "CheckoutReviewAndSubmitPage" },
                { "CheckoutAddressPage", "CheckoutShippingPage" },
                { "DealerLocatorPage", "LocationFinderPage" },
                { "ProductComparisonPage", "ProductComparePage" },
                { "ProductDetailPage", "ProductDetailsPage" },
                { "DealerPage", "DealerDetailsPage" },
                { "MyAccountAddressPage", "AddressesPage" },
                { "BrandDetailPage", "BrandDetailsPage" },
                { "BudgetPage", "BudgetManagementPage" },
                { "ChangeAccountPasswordPage", "ChangePasswordPage" },
                { "InvoicesPage", "InvoiceHistoryPage" },
                { "InvoiceDetailPage", "InvoiceDetailsPage" },
                { "OrdersPage", "OrderHistoryPage" },
                { "OrderDetailPage", "OrderDetailsPage" },
                { "RequisitionPage", "RequisitionsPage" },
                { "MyJobQuotesPage", "RfqJobQuotesPage" },
                { "MySavedPaymentsPage", "SavedPaymentsPage" },
                { "VmiOrdersPage", "VmiOrderHistoryPage" },
                { "VmiOrderDetailPage", "VmiOrderDetailsPage" },
                { "OrderApprovalDetailPage", "OrderApprovalDetailsPage" },
                { "JobQuoteDetailsPage", "RfqJobQuoteDetailsPage" },
                { "SavedOrderDetailPage", "SavedOrderDetailsPage" },
                { "MyListDetailPage", "MyListsDetailsPage" },
                { "NewsList", "NewsListPage" },
                { "ErrorPage", "UnhandledErrorPage" },
                { "MobileAccountPage", "Mobile/Account" },
                { "MobileSearchLandingPage", "Mobile/Search" },
                { "MobileShopPage", "Mobile/Shop" },
                { "MobileCartPage", "Mobile/Cart" }
            };
        }

        private string Serialize(object value)
        {
            // Ignore makes Json.NET skip any property that would point back into an object already
            // being serialized, instead of throwing on the loop. Formatting.None keeps the stored
            // value compact.
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            return JsonConvert.SerializeObject(value, Formatting.None, settings);
        }
    }
}
