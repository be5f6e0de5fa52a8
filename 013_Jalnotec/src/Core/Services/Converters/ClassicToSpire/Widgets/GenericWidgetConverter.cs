/*
 * Converts one classic widget into a Spire widget model under the dependency name "Generic", and
 * is the base that the named widget converters override. Convert builds the model from three
 * lookups (parent id, widget type and zone) and then fills in its content fields. For the zone, it
 * resolves the converter registered under the parent item's class name and asks that converter to
 * translate the zone, so the column and zone converters decide where their children land.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [DependencyName("Generic")]
    public class GenericWidgetConverter : AbstractContentModelConverter, IWidgetConverter
    {
        /// <summary>
        /// Always returns a one-element list; IsLayout is true only when the Spire node's type is
        /// exactly "Layout".
        /// </summary>
        public IList<WidgetModel> Convert(WidgetConvertParameter parameter)
        {
            var spireWidget = new WidgetModel
            {
                Id = parameter.ClassicWidget.Id,
                ParentId = this.GetParentId(parameter),
                Type = this.GetWidgetType(parameter),
                Zone = this.GetZone(parameter),
                IsLayout = parameter.SpireNode.Type == "Layout"
            };

            // Runs after the model's identity fields are set; a subclass that overrides this
            // without calling base emits only its own fields.
            this.PopulateContentModelFields(parameter, parameter.SpireNode, parameter.SpirePage, spireWidget);

            return new List<WidgetModel> { spireWidget };
        }

        /// <summary>
        /// With a parent key, the mapped id becomes the parent, except that a parent mapping to the
        /// Spire node itself becomes the Spire page id; with no parent key the result is
        /// Guid.Empty. A parent key absent from the map makes the dictionary indexer throw.
        /// </summary>
        protected virtual Guid GetParentId(WidgetConvertParameter parameter)
        {
            Guid result = parameter.ClassicWidget.ParentKey.HasValue
                ? parameter.ContentKeyToIdMap[parameter.ClassicWidget.ParentKey.Value] == parameter.SpireNode.Id
                    ? parameter.SpirePage.Id
                    : parameter.ContentKeyToIdMap[parameter.ClassicWidget.ParentKey.Value]
                : Guid.Empty;

            // When the page has a layout, children of the page itself are moved under the layout's
            // "Basic/LayoutZone" widget whose zoneName matches the classic zone; with no matching
            // layout page or zone, the page id is kept.
            if (parameter.SpirePage.LayoutPageId.HasValue && result == parameter.SpirePage.Id)
            {
                var layoutPageModel = parameter.LayoutPageModels.FirstOrDefault(o => o.Id == parameter.SpirePage.LayoutPageId);
                if (layoutPageModel != null)
                {
                    var layoutZoneModel = layoutPageModel.Widgets.FirstOrDefault(o =>
                        o.Type == "Basic/LayoutZone" && o.GeneralFields["zoneName"].ToString() == parameter.ClassicWidget.Zone);
                    if (layoutZoneModel != null)
                    {
                        return layoutZoneModel.Id;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Looks up the classic class name in the mapping, e.g. "Carousel" becomes
        /// "Basic/Slideshow"; a class with no entry is returned unchanged.
        /// </summary>
        public virtual string GetWidgetType(WidgetConvertParameter parameter)
        {
            IDictionary<string, string> widgetTypeMapping = this.GetWidgetTypeMapping();

            if (widgetTypeMapping.ContainsKey(parameter.ClassicWidget.Class))
            {
                return widgetTypeMapping[parameter.ClassicWidget.Class];
            }

            return parameter.ClassicWidget.Class;
        }

        /// <summary>
        /// A page parent whose Spire page has a layout always gets "Content0"; any other parent,
        /// including a page without a layout, goes through the parent's named converter.
        /// </summary>
        protected virtual string GetZone(WidgetConvertParameter parameter)
        {
            if (parameter.ParentContentItem.IsPage)
            {
                // Page
                if (parameter.SpirePage.LayoutPageId.HasValue)
                {
                    return "Content0";
                }
            }

            IWidgetConverter widgetConverter = null;
            try
            {
                // Resolved by the parent's class, so a widget in a TwoColumn parent's
                // "RightColumn" zone reaches TwoColumnConverter.ConvertZone and becomes
                // "Content1". An ActivationException means no converter has that name and leaves
                // the zone unchanged.
                widgetConverter =
                    DependencyLocator.Current.GetInstance<IWidgetConverter>(parameter.ParentContentItem.Class);
            }
            catch (Jalnotec.Common.Dependencies.ActivationException)
            {
            }

            if (widgetConverter != null)
            {
                return widgetConverter.ConvertZone(parameter.ClassicWidget.Zone);
            }

            return parameter.ClassicWidget.Zone;
        }

        protected virtual IDictionary<string, string> GetWidgetTypeMapping()
        {
            return new Dictionary<string, string>
            {
                { "Zone", "Basic/LayoutZone" },
                { "OneColumn", "Basic/Row" },
                { "TwoColumn", "Basic/Row" },
                { "ThreeColumn", "Basic/Row" },
                { "FourColumn", "Basic/Row" },
                { "PageTitle", "Basic/PageTitle" },
                { "RichContent", "Basic/RichContent" },
                { "EmailSubscription", "Basic/Subscribe" },
                { "Carousel", "Basic/Slideshow" },
                { "Image", "Basic/Image" },
                { "QuickOrder", "Basic/QuickOrder" },
                { "ProductCarousel", "Common/ProductCarousel" },
                { "FrequentlyPurchased", "Common/PurchasedProducts" },
                { "RecentlyPurchased", "Common/PurchasedProducts" },
                { "CurrencySelector", "Common/CurrencyMenu" },
                { "LanguageSelector", "Common/LanguageMenu" },
                { "OrderHistory", "Common/RecentOrders" },
                { "Wishlists", "Common/RecentWishLists" },
                { "MyAccountView", "MyAccount/MyAccountView" },
                { "BrandGallery", "Brand/BrandGallery" },
                { "BrandsView", "Brand/BrandList" },
                { "BrandCategories", "BrandDetails/BrandDetailsCategories" },
                { "BrandContent", "BrandDetails/BrandDetailsContent" },
                { "BrandImage", "BrandDetails/BrandDetailsImage" },
                { "BrandLogo", "BrandDetails/BrandDetailsLogo" },
                { "ProductLines", "BrandDetails/BrandDetailsProductLines" },
                { "VmiBelowMinimum", "VMIDashboard/VmiDashboardBelowMinimum" },
                { "VmiFastMoving", "VMIDashboard/VmiDashboardFastMoving" },
                { "VmiRecentNotes", "VMIDashboard/VmiDashboardRecentNotes" },
                { "VmiSlowMoving", "VMIDashboard/VmiDashboardSlowMoving" },
                { "NewsListView", "NewsList/NewsListView" },
                { "NewsPageView", "NewsPage/NewsPageView" }
            };
        }

        /// <summary>
        /// Translates a zone through this converter's own mapping and falls back to the input name;
        /// with the empty generic mapping, every zone passes through unchanged.
        /// </summary>
        public virtual string ConvertZone(string zone)
        {
            IDictionary<string, string> zoneMapping = this.GetZoneMapping();

            if (zoneMapping.ContainsKey(zone))
            {
                return zoneMapping[zone];
            }

            return zone;
        }

        protected virtual IDictionary<string, string> GetZoneMapping()
        {
            return new Dictionary<string, string>();
        }
    }
}
