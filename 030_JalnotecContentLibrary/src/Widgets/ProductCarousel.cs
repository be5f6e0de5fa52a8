/*
 * Models a content widget that shows a carousel of products, and prepares on each render the data
 * its Liquid view reads. ProductCarousel holds the editor's settings, each read and written by
 * name through GetValue and SetValue with a default for an unset value.
 * ProductCarouselPreparer.Prepare reads the widget's settings, the current page and
 * WidgetsSettings, then stores a new ProductCarouselDrop in the widget's Drop for the view to
 * read.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System;
    using DotLiquid;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content;

    /// <summary>
    /// A carousel of products of one kind (cross sells, related products, recently viewed, top
    /// sellers, ...); the theme's view loads the products in the browser.
    /// </summary>
    public class ProductCarousel : ContentWidget
    {
        /// <summary>
        /// The editor must pick a type; WebCrossSells is passed as the default while none is
        /// stored.
        /// </summary>
        [ProductCarouselDropDownContentField(IsRequired = true)]
        public virtual ProductCarouselType CarouselType
        {
            get => GetValue(nameof(CarouselType), ProductCarouselType.WebCrossSells);
            set => SetValue(nameof(CarouselType), value);
        }

        [TextContentField]
        public virtual string Title
        {
            get => GetValue(nameof(Title), string.Empty);
            set => SetValue(nameof(Title), value);
        }

        [TextContentField]
        public virtual string RelatedProductsRelationship
        {
            get => GetValue(nameof(RelatedProductsRelationship), string.Empty);
            set => SetValue(nameof(RelatedProductsRelationship), value);
        }

        /// <summary>
        /// Prepare copies this value into the drop unchanged, so the view sees the stored count, or
        /// 4 when unset; no range is checked here.
        /// </summary>
        [IntegerContentField]
        public virtual int NumberOfProductsToDisplay
        {
            get => GetValue(nameof(NumberOfProductsToDisplay), 4);
            set => SetValue(nameof(NumberOfProductsToDisplay), value);
        }

        public virtual DisplayTopSellersFromType DisplayTopSellersFrom
        {
            get => GetValue(nameof(DisplayTopSellersFrom), DisplayTopSellersFromType.AllCategories);
            set => SetValue(nameof(DisplayTopSellersFrom), value);
        }

        /// <summary>
        /// The four display switches default to true, so a new carousel shows part numbers, price,
        /// add-to-cart and add-to-list until an editor unticks them.
        /// </summary>
        [CheckBoxContentField]
        public virtual bool DisplayPartNumbers
        {
            get => GetValue(nameof(DisplayPartNumbers), true);
            set => SetValue(nameof(DisplayPartNumbers), value);
        }

        [CheckBoxContentField]
        public virtual bool DisplayPrice
        {
            get => GetValue(nameof(DisplayPrice), true);
            set => SetValue(nameof(DisplayPrice), value);
        }

        [CheckBoxContentField]
        public virtual bool DisplayAddToCart
        {
            get => GetValue(nameof(DisplayAddToCart), true);
            set => SetValue(nameof(DisplayAddToCart), value);
        }

        [CheckBoxContentField]
        public virtual bool DisplayAddToMyLists
        {
            get => GetValue(nameof(DisplayAddToMyLists), true);
            set => SetValue(nameof(DisplayAddToMyLists), value);
        }

        /// <summary>Set by the preparer on every render.</summary>
        public virtual ProductCarouselDrop Drop
        {
            get => GetPerRequestValue<ProductCarouselDrop>();
            set => SetPerRequestValue(nameof(Drop), value);
        }
    }

    /// <summary>
    /// Exposes to the Liquid view the values Prepare computes for one render.
    /// </summary>
    public class ProductCarouselDrop : Drop
    {
        public string DisabledMessage { get; set; }

        public bool IsMobileApp { get; set; }

        public bool IsProductDetailPage { get; set; }

        public bool IsCatalogPage { get; set; }

        public bool IsBrandDetailPage { get; set; }

        public int NumberOfProductsToDisplay { get; set; }

        public bool SeedWithManuallyAssigned { get; set; }

        public bool EnableDynamicRecommendations { get; set; }

        /// <summary>
        /// Each instance gets its own id, and Prepare builds a new drop per render, so two
        /// carousels on one page get distinct ids and the id changes between renders.
        /// </summary>
        public Guid ProductCarouselId { get; set; } = Guid.NewGuid();

        public string SelectedCategoryIds { get; set; }
    }

    public class ProductCarouselPreparer : GenericPreparer<ProductCarousel>
    {
        /// <summary>
        /// Read on every Prepare call, so the setting's value at render time decides both
        /// EnableDynamicRecommendations and the preview message.
        /// </summary>
        protected readonly WidgetsSettings WidgetsSettings;

        public ProductCarouselPreparer(ITranslationLocalizer translationLocalizer, SecuritySettings securitySettings, WidgetsSettings widgetsSettings, IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.WidgetsSettings = widgetsSettings;
        }

        public override void Prepare(ProductCarousel contentItem)
        {
            // The runtime type name of the current page; the three page flags test it by
            // case-sensitive substring, so a type named "MobileProductDetailPage" also sets
            // IsProductDetailPage, and a name containing none of the three leaves all false.
            var pageName = PageContext.Current.Page.GetType().Name;
            // Only these two carousel types are treated as recommendations; for any other type the
            // disabled message is always empty.
            var recommendations = contentItem.CarouselType == ProductCarouselType.TopSellers || contentItem.CarouselType == ProductCarouselType.CustomersAlsoPurchased;
            // Example for DisabledMessage: a TopSellers carousel with EnableDynamicRecommendations
            // false while Previewing gets the warning; the same widget in any other content mode,
            // or with the setting true, gets string.Empty, never null.
            contentItem.Drop = new ProductCarouselDrop
            {
                IsProductDetailPage = pageName.Contains("ProductDetailPage"),
                IsCatalogPage = pageName.Contains("CatalogPage"),
                IsBrandDetailPage = pageName.Contains("BrandDetailPage"),
                NumberOfProductsToDisplay = contentItem.NumberOfProductsToDisplay,
                EnableDynamicRecommendations = this.WidgetsSettings.EnableDynamicRecommendations,
                DisabledMessage = recommendations && !this.WidgetsSettings.EnableDynamicRecommendations && PageContext.Current.ContentMode == Core.Plugins.Content.ContentMode.Previewing
                    ? "The setting 'Enable Dynamic Recommendations' is currently false. This carousel displays no products until it is changed."
                    : string.Empty
            };
        }
    }
}
