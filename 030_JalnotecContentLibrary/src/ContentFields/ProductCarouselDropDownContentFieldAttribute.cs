/*
 * Builds the choices for a product carousel type drop-down. Every ProductCarouselType value is
 * turned into a key and label pair once, in the constructor. The Options getter then removes
 * entries according to a site setting and the PageClass, on every read. Assigning Options has no
 * effect.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Common.Extensions;

    [AttributeUsage(AttributeTargets.Property)]
    public class ProductCarouselDropDownContentFieldAttribute : DropDownContentFieldAttribute
    {
        public KeyValuePair<string, string>[] PossibleValues { get; set; }

        public override Type GenericType => typeof(DropDownContentFieldAttribute);

        public ProductCarouselDropDownContentFieldAttribute()
            : base()
        {
            // The key is the enum name. The label is the Description attribute text, or
            // SplitCamelCase of the name when there is none. Pairs are sorted by key.
            this.PossibleValues = Enum.GetValues(typeof(ProductCarouselType))
                           .Cast<ProductCarouselType>().Select(o => new KeyValuePair<string, string>(o.ToString(), o.GetAttribute<DescriptionAttribute>()?.Description ?? o.ToString().SplitCamelCase())).OrderBy(o => o.Key).ToArray();
        }

        public override KeyValuePair<string, string>[] Options
        {
            get
            {
                var options = this.PossibleValues.AsQueryable();

                // The setting is fetched from the dependency locator on each read, so a changed
                // setting shows up the next time options are built.
                var dynamicRecommendationsEnabled = DependencyLocator.Current.GetInstance<WidgetsSettings>().EnableDynamicRecommendations;
                if (!dynamicRecommendationsEnabled)
                {
                    // When dynamic recommendations are off, both recommendation-driven carousels
                    // are hidden on every page.
                    options = options.Where(o => !o.Key.EqualsIgnoreCase("TopSellers")).Where(o => !o.Key.EqualsIgnoreCase("CustomersAlsoPurchased"));
                }

                if (this.PageClass != "ProductDetailPage")
                {
                    options = options.Where(o => !o.Key.EqualsIgnoreCase("RelatedProducts"));
                }

                // CustomersAlsoPurchased survives only on the cart and product detail pages. For
                // example, on CartPage with recommendations enabled the result is
                // CustomersAlsoPurchased, RecentlyViewed, TopSellers and WebCrossSells.
                switch (this.PageClass)
                {
                    case "CartPage":
                        break;
                    case "ProductDetailPage":
                        break;
                    default:
                        options = options.Where(o => !o.Key.EqualsIgnoreCase("CustomersAlsoPurchased"));
                        break;
                }

                // FeaturedCategory is offered only on the mobile shop page.
                if (this.PageClass != "MobileShopPage")
                {
                    options = options.Where(o => !o.Key.EqualsIgnoreCase("FeaturedCategory"));
                }

                return options.ToArray();
            }
            set
            {
            }
        }
    }
}
