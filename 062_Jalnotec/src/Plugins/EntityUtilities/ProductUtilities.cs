using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.EntityUtilities
{
    using Customer = Jalnotec.Data.Entities.Customer;

    /// <summary>
    /// The product's own rules: when it is active, visible on a website, restricted for a
    /// customer, quote only or configurable; its configuration data set, shipping weight, low
    /// stock level and VAT prices.
    /// </summary>
    public class ProductUtilities : EntityUtilities<Product>, IProductUtilities
    {
        /// <summary>The restriction group condition that shows a group's products to everyone.</summary>
        public const string IncludeAll = "Include All";

        protected readonly Lazy<ICategoryUtilities> CategoryUtilities;
        protected readonly Lazy<IUserProfileUtilities> UserProfileUtilities;
        protected readonly Lazy<IOrderLineUtilities> OrderLineUtilities;
        protected readonly Lazy<ICurrencyFormatProvider> CurrencyFormatProvider;
        protected readonly ProductRestrictionsSettings ProductRestrictionsSettings;
        protected readonly TaxesSettings TaxesSettings;

        public ProductUtilities(IUnitOfWorkFactory unitOfWorkFactory, Lazy<ICategoryUtilities> categoryUtilities, Lazy<IUserProfileUtilities> userProfileUtilities, Lazy<IOrderLineUtilities> orderLineUtilities, Lazy<ICurrencyFormatProvider> currencyFormatProvider, ProductRestrictionsSettings productRestrictionsSettings, TaxesSettings taxesSettings)
            : base(unitOfWorkFactory)
        {
            this.CategoryUtilities = categoryUtilities;
            this.UserProfileUtilities = userProfileUtilities;
            this.OrderLineUtilities = orderLineUtilities;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ProductRestrictionsSettings = productRestrictionsSettings;
            this.TaxesSettings = taxesSettings;
        }

        /// <summary>
        /// ActivateOn is inclusive and DeactivateOn exclusive; no DeactivateOn never expires.
        /// </summary>
        public virtual bool IsActive(Product product)
        {
            var now = DateTimeProvider.Current.Now;
            return product.ActivateOn <= now && (product.DeactivateOn ?? DateTimeOffset.MaxValue) > now;
        }

        public virtual bool IsDiscontinued(Product product)
        {
            return product.IsDiscontinued;
        }

        public virtual bool IsVisible(Product product)
        {
            return this.IsVisible(product, false);
        }

        public virtual bool IsVisible(Product product, bool includeProductsWithoutCategory)
        {
            return this.IsVisible(product, includeProductsWithoutCategory, SiteContext.Current.WebsiteDto.Id);
        }

        public virtual IList<Guid> GetVisibleProductIds(IEnumerable<Guid> productIds, bool includeProductsWithoutCategory, Guid webSiteId)
        {
            var ids = productIds.Distinct().ToList();
            return this.UnitOfWork.GetRepository<Product>().GetTable().Where(o => ids.Contains(o.Id)).ToList()
                .Where(o => this.IsVisible(o, includeProductsWithoutCategory, webSiteId)).Select(o => o.Id).ToList();
        }

        /// <summary>
        /// A variant is seen through its style parent's categories. A product is visible on a
        /// website when one of its categories there is active; one in no category of the website
        /// only when products without a category are included.
        /// </summary>
        protected virtual bool IsVisible(Product product, bool includeProductsWithoutCategory, Guid websiteId)
        {
            var categories = (product.StyleParent ?? product).Categories.Where(o => o.WebsiteId == websiteId).ToList();
            if (!categories.Any())
            {
                return includeProductsWithoutCategory;
            }

            return categories.Any(o => this.CategoryUtilities.Value.IsCategoryActive(websiteId, o.Id));
        }

        /// <summary>
        /// Only a user who may ask for quotes sees a product as quote only, when the product or its
        /// style parent requires one.
        /// </summary>
        public virtual bool IsQuoteRequired(Product product)
        {
            return this.UserProfileUtilities.Value.CanRequestQuote() && (product.IsQuoteRequired || product.StyleParent?.IsQuoteRequired == true);
        }

        /// <summary>
        /// The product's configuration sections and their options, as the pricing services and the
        /// cart read them: table ConfigSection and table SectionOption, with the options selected by
        /// default. A configured product that holds no sections, as the catalog's lists load them
        /// (without proxies, so with no lazy loading), has them read from the database.
        /// </summary>
        public virtual DataSet GetConfigDataSet(Product product)
        {
            var dataSet = new DataSet("ConfigDataSet");
            var sections = dataSet.Tables.Add("ConfigSection");
            sections.Columns.Add("ConfigSectionId", typeof(Guid));
            sections.Columns.Add("SectionName", typeof(string));
            sections.Columns.Add("SortOrder", typeof(int));
            var options = dataSet.Tables.Add("SectionOption");
            options.Columns.Add("SectionOptionId", typeof(Guid));
            options.Columns.Add("ConfigSectionId", typeof(Guid));
            options.Columns.Add("SectionName", typeof(string));
            options.Columns.Add("Description", typeof(string));
            options.Columns.Add("ProductId", typeof(Guid));
            options.Columns.Add("Price", typeof(decimal));
            options.Columns.Add("Quantity", typeof(decimal));
            options.Columns.Add("UseProductPrice", typeof(bool));
            options.Columns.Add("Selected", typeof(bool));
            options.Columns.Add("SortOrder", typeof(int));

            var productKitSections = product.ProductKitSections.Count > 0 || !product.IsConfigured ? product.ProductKitSections
                : this.UnitOfWork.GetRepository<ProductKitSection>().GetTableAsNoTracking().Include(o => o.ProductKitSectionOptions).Where(o => o.ProductId == product.Id).ToList();
            foreach (var section in productKitSections.OrderBy(o => o.SortOrder))
            {
                var sectionName = section.Label.IsBlank() ? section.SectionName : section.Label;
                sections.Rows.Add(section.Id, sectionName, section.SortOrder);
                foreach (var option in section.ProductKitSectionOptions.OrderBy(o => o.SortOrder))
                {
                    options.Rows.Add(option.Id, section.Id, sectionName, option.Description.IsBlank() ? option.Name : option.Description, (object)option.ProductId ?? DBNull.Value, option.Price, option.Quantity, option.UseProductPrice, option.Selected, option.SortOrder);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// With selections, exactly the chosen options are selected; without, the defaults stay.
        /// </summary>
        public virtual DataSet UpdateConfigDataSet(Product product, ICollection<Guid> configurationSelections)
        {
            var dataSet = this.GetConfigDataSet(product);
            if (configurationSelections != null)
            {
                foreach (DataRow row in dataSet.Tables["SectionOption"].Rows)
                {
                    row["Selected"] = configurationSelections.Contains((Guid)row["SectionOptionId"]);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// The product's weight is per base unit; another unit of measure of the product weighs
        /// its quantity per base unit times that.
        /// </summary>
        public virtual decimal GetShippingWeight(Product product, string unitOfMeasure = null)
        {
            var productUnitOfMeasure = unitOfMeasure.IsBlank() ? null : product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure));
            return product.ShippingWeight * (productUnitOfMeasure?.QtyPerBaseUnitOfMeasure ?? 1);
        }

        public virtual List<Guid> GetRestrictedProductIds(List<Product> products, Customer billTo, Customer shipTo)
        {
            return this.GetRestrictedProductIds(products, billTo, shipTo, null);
        }

        /// <summary>
        /// Item restriction groups: a group whose condition is "Include All" shows its products
        /// unless the customer (ship-to first, then bill-to) is assigned to it, which hides the
        /// products listed on the assignment, or the whole group when it lists none. Any other
        /// group hides its products unless the customer is assigned to it; an assignment with
        /// products lets only those through. Nothing is restricted when restrictions by item are
        /// off.
        /// </summary>
        public virtual List<Guid> GetRestrictedProductIds(List<Product> products, Customer billTo, Customer shipTo, UserProfileDto userProfile)
        {
            var restricted = new List<Guid>();
            if (!this.ProductRestrictionsSettings.RestrictionsByItem)
            {
                return restricted;
            }

            var restrictionGroups = this.UnitOfWork.GetRepository<RestrictionGroup>().GetTable().ToList();
            if (!restrictionGroups.Any())
            {
                return restricted;
            }

            var customerIds = new[] { shipTo?.Id, billTo?.Id }.Where(o => o.HasValue).Select(o => o.Value).ToList();
            var assignments = this.UnitOfWork.GetRepository<CustomerRestrictionGroup>().GetTable().Where(o => customerIds.Contains(o.CustomerId)).ToList();
            foreach (var product in products)
            {
                var group = product.RestrictionGroupId == null ? null : restrictionGroups.FirstOrDefault(o => o.Id == product.RestrictionGroupId);
                if (group == null)
                {
                    continue;
                }

                var assignment = assignments.FirstOrDefault(o => o.RestrictionGroupId == group.Id && o.CustomerId == shipTo?.Id)
                    ?? assignments.FirstOrDefault(o => o.RestrictionGroupId == group.Id && o.CustomerId == billTo?.Id);
                var listed = assignment?.Products.Any(o => o.Id == product.Id) ?? false;
                var isRestricted = group.DefaultCondition == IncludeAll
                    ? assignment != null && (!assignment.Products.Any() || listed)
                    : assignment == null || (assignment.Products.Any() && !listed);
                if (isRestricted)
                {
                    restricted.Add(product.Id);
                }
            }

            return restricted;
        }

        public virtual List<Guid> GetRestrictedProductIds(List<RestrictedProductDto> restrictedProductDtos, Customer billTo, Customer shipTo)
        {
            return this.GetRestrictedProductIds(restrictedProductDtos, billTo, shipTo, null);
        }

        public virtual List<Guid> GetRestrictedProductIds(List<RestrictedProductDto> restrictedProductDtos, Customer billTo, Customer shipTo, UserProfileDto userProfile)
        {
            var ids = restrictedProductDtos.Select(o => o.Id).Distinct().ToList();
            var products = this.UnitOfWork.GetRepository<Product>().GetTable().Where(o => ids.Contains(o.Id)).ToList();
            return this.GetRestrictedProductIds(products, billTo, shipTo, userProfile);
        }

        /// <summary>
        /// A configured product tracks inventory when it does itself or when one of its chosen
        /// options' products does (the options of the order line, else the given ones, else the
        /// default ones; a fixed configuration takes all of them).
        /// </summary>
        public virtual bool GetConfiguredTrackInventory(Product product, List<Guid> configuration = null, OrderLine orderLine = null)
        {
            if (product.TrackInventory || !product.IsConfigured)
            {
                return product.TrackInventory;
            }

            var chosen = orderLine != null ? this.OrderLineUtilities.Value.GetSectionOptions(orderLine) : configuration;
            return product.ProductKitSections.SelectMany(o => o.ProductKitSectionOptions)
                .Where(o => product.IsFixedConfiguration || (chosen != null ? chosen.Contains(o.Id) : o.Selected))
                .Any(o => o.Product?.TrackInventory == true);
        }

        /// <summary>
        /// Only a product built with the configurator (an advanced configuration) is configured by
        /// the user, and only where the user may add to the cart.
        /// </summary>
        public virtual bool CanConfigure(Product product, bool canAddToCart)
        {
            return canAddToCart && product.IsConfigured && product.ConfigurationObjectId.HasValue;
        }

        /// <summary>
        /// The rate of the product's VAT code for the ship-to's country, else the website's.
        /// </summary>
        public virtual (VatCode vatCode, CountryVatRate countryVatRate) GetVatCodeAndRate(Product product)
        {
            var siteContext = SiteContext.Current;
            var country = siteContext.ShipTo?.Country ?? siteContext.BillTo?.Country;
            if (country == null && siteContext.WebsiteDto != null)
            {
                country = this.UnitOfWork.GetRepository<Website>().Get(siteContext.WebsiteDto.Id)?.Country;
            }

            return country != null ? this.GetVatCodeAndRate(product, country) : (product.VatCode, null);
        }

        public virtual (VatCode vatCode, CountryVatRate countryVatRate) GetVatCodeAndRate(Product product, Country country)
        {
            var vatCode = product.VatCode;
            return (vatCode, vatCode?.CountryVatRates.FirstOrDefault(o => o.CountryId == country.Id));
        }

        /// <summary>
        /// With VAT on, the list and regular prices gain their VAT inclusive forms at the product's
        /// (or the order line's) rate; an untaxable rate adds nothing.
        /// </summary>
        public virtual void AddVatPrices(PricingServiceParameter pricingServiceParameter, PricingServiceResult result, ICurrency currency, OrderLine orderLine = null)
        {
            if (!this.TaxesSettings.IsVatEnabled())
            {
                return;
            }

            var product = pricingServiceParameter.Product ?? this.UnitOfWork.GetRepository<Product>().Get(pricingServiceParameter.ProductId);
            var (_, countryVatRate) = orderLine != null ? this.OrderLineUtilities.Value.GetVatCodeAndRate(orderLine) : product != null ? this.GetVatCodeAndRate(product) : (null, null);
            var vatRate = countryVatRate != null && countryVatRate.Taxable ? countryVatRate.TaxRate : 0;
            var factor = 1 + (vatRate / 100);
            var qtyOrdered = pricingServiceParameter.QtyOrdered;

            result.VatRate = vatRate;
            result.UnitListPriceWithVat = result.UnitListPrice * factor;
            result.ExtendedUnitListPriceWithVat = result.UnitListPriceWithVat * qtyOrdered;
            result.UnitRegularPriceWithVat = result.UnitRegularPrice * factor;
            result.ExtendedUnitRegularPriceWithVat = result.UnitRegularPriceWithVat * qtyOrdered;
            result.VatMinusExtendedUnitRegularPrice = result.ExtendedUnitRegularPriceWithVat - (result.UnitRegularPrice * qtyOrdered);
            var currencyFormatProvider = this.CurrencyFormatProvider.Value;
            result.UnitListPriceWithVatDisplay = currencyFormatProvider.GetString(result.UnitListPriceWithVat, currency);
            result.ExtendedUnitListPriceWithVatDisplay = currencyFormatProvider.GetString(result.ExtendedUnitListPriceWithVat, currency);
            result.UnitRegularPriceWithVatDisplay = currencyFormatProvider.GetString(result.UnitRegularPriceWithVat, currency);
            result.ExtendedUnitRegularPriceWithVatDisplay = currencyFormatProvider.GetString(result.ExtendedUnitRegularPriceWithVat, currency);
        }

        /// <summary>
        /// The product's own low stock level wins when it is set (above zero).
        /// </summary>
        public virtual decimal GetLowStockQty(ISiteContext siteContext, decimal defaultLowStockQuantity, Product product)
        {
            return product.LowStockLevel > 0 ? product.LowStockLevel : defaultLowStockQuantity;
        }
    }
}
