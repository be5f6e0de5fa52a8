/*
 * Works out the shipping options and costs for an order and caches them per order id.
 * ProcessShipping returns the cached list unless the order has needed recalculating since the list
 * was stored. Otherwise CalculateShippingCosts picks the carriers, and for each valid one
 * ProcessCarrier builds packages with the carrier's packager and rates them with its rating
 * service. The results are merged into one shared list through ProcessRatedShippingCosts. Every
 * step is virtual, and settings are read through the unit of work taken at construction.
 */
namespace Jalnotec.Core.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Plugins.ShippingEngine;
    using JalnoTec.Model;
    using JalnoTec.Model.Interfaces;
    using JalnoTec.Model.Interfaces.Dependency;
    using JalnoTec.Model.Interfaces.Repositories;
    using JalnoTec.Model.Services;

    public class ShippingEngine : IShippingEngine, IDependency
    {
        #region Fields

        protected readonly IOrderPackagerFactory OrderPackagerFactory;
        protected readonly IRatingServiceFactory RatingServiceFactory;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ICacheManager CacheManager;

        #endregion

        #region Constructors

        public ShippingEngine(IUnitOfWorkFactory unitOfWorkFactory, IRatingServiceFactory ratingServiceFactory, IOrderPackagerFactory orderPackagerFactory, ICacheManager cacheManager)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.RatingServiceFactory = ratingServiceFactory;
            this.OrderPackagerFactory = orderPackagerFactory;

            this.CacheManager = cacheManager;
        }

        #endregion

        #region IShippingEngine Members

        public virtual IList<ShippingCost> ProcessShipping(CustomerOrder customerOrder)
        {
            var cacheKey = this.GetCacheKey(customerOrder);
            var cachedShippingCosts = this.GetCacheValue(cacheKey);
            // A missing entry comes back with CalculatedAt at DateTime.MinValue, which nothing is
            // earlier than, so a first call always calculates.
            if (customerOrder.ShippingCalculationNeededAsOf < cachedShippingCosts.CalculatedAt)
            {
                return cachedShippingCosts.ShippingCosts;
            }

            var shippingCosts = this.CalculateShippingCosts(customerOrder);

            // The stored timestamp is taken after calculation finishes and is compared with
            // ShippingCalculationNeededAsOf on the next call.
            this.SetCacheValue(cacheKey, shippingCosts, DateTimeProvider.Current.Now);

            return shippingCosts;
        }

        #endregion

        #region Methods

        protected virtual IList<ShippingCost> CalculateShippingCosts(CustomerOrder customerOrder)
        {
            var shippingCosts = new List<ShippingCost>();

            var carriers = this.GetCarriers(customerOrder);

            foreach (var carrier in carriers.Where(carrier => carrier.IsValid(customerOrder)))
            {
                this.ProcessCarrier(customerOrder, carrier, shippingCosts);
            }

            return shippingCosts;
        }

        protected virtual string GetCacheKey(CustomerOrder customerOrder)
        {
            // Keys depend only on the order id, so each order has a single cache entry.
            return "ShippingCosts-" + customerOrder.Id;
        }

        protected virtual CachedShippingCosts GetCacheValue(string cacheKey)
        {
            if (this.CacheManager.Contains(cacheKey))
            {
                return this.CacheManager.Get<CachedShippingCosts>(cacheKey);
            }

            return new CachedShippingCosts();
        }

        protected virtual void SetCacheValue(string cacheKey, IList<ShippingCost> shippingCosts, DateTime calculatedAt)
        {
            // Any existing entry is removed first, so the new entry replaces it.
            if (this.CacheManager.Contains(cacheKey))
            {
                this.CacheManager.Remove(cacheKey);
            }

            this.CacheManager.Add(cacheKey, new CachedShippingCosts { CalculatedAt = calculatedAt, ShippingCosts = shippingCosts });
        }

        protected virtual IList<Carrier> GetCarriers(CustomerOrder customerOrder)
        {
            var applicationSettingRepository = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();

            // The "UseWebSiteCarriers" setting chooses between the web site's carriers and the
            // customer's.
            var carriers = applicationSettingRepository.GetOrCreateByName<bool>("UseWebSiteCarriers") ? customerOrder.WebSite.Carriers.ToList() : customerOrder.Customer.Carriers.ToList();

            // A gift-card-only order ships only with the carrier named by
            // "Shipping_GiftCardCarrier"; if no carrier has that natural key, the normal list is
            // used.
            if (customerOrder.IsGiftCardOnlyOrder)
            {
                var carrierRepository = this.UnitOfWork.GetRepository<Carrier>();

                var giftCardCarrier = carrierRepository.GetByNaturalKey(applicationSettingRepository.GetOrCreateByName<string>("Shipping_GiftCardCarrier"));
                if(giftCardCarrier != null)
                {
                    return new List<Carrier> { giftCardCarrier };
                }
            }

            return carriers;
        }

        protected virtual void ProcessCarrier(CustomerOrder customerOrder, Carrier carrier, IList<ShippingCost> shippingCosts)
        {
            IList<ShippingCost> ratedShippingCosts = new List<ShippingCost>();

            var fromAddress = this.GetShipFromAddress(customerOrder);

            var packager = this.OrderPackagerFactory.GetOrderPackager(carrier);
            var packages = packager.MakePackages(customerOrder, carrier);

            var ratingService = this.RatingServiceFactory.GetRatingService(carrier);
            // A rating failure is logged and that carrier contributes no costs, while the
            // remaining carriers are still processed.
            try
            {
                ratedShippingCosts = ratingService.RateShipment(fromAddress, customerOrder, packages, carrier);
            }
            catch (Exception exception)
            {
                ApplicationLog.Error("ShippingEngine.RateOrder", exception.ToString());
            }

            this.ProcessRatedShippingCosts(customerOrder, shippingCosts, ratedShippingCosts, ratingService.SupportsMultiCurrency);
        }

        protected virtual ShipFromAddress GetShipFromAddress(CustomerOrder customerOrder)
        {
            var fromAddress = new ShipFromAddress();
            // The origin is either the order's default warehouse or the web site's company
            // address. The warehouse path also fills Address2 and uses the country's two-letter
            // ISO code, while the company path copies its Country value as it is.
            if (this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<bool>("Shipping_UseOrderWarehouseForOriginAddress"))
            {
                fromAddress.Address1 = customerOrder.DefaultWarehouse.Address1;
                fromAddress.Address2 = customerOrder.DefaultWarehouse.Address2;
                fromAddress.City = customerOrder.DefaultWarehouse.City;
                fromAddress.Region = customerOrder.DefaultWarehouse.State;
                fromAddress.PostalCode = customerOrder.DefaultWarehouse.PostalCode;
                fromAddress.Country = customerOrder.DefaultWarehouse.Country.ISOCode2;
            }
            else
            {
                fromAddress.Address1 = customerOrder.WebSite.Company.Address;
                fromAddress.City = customerOrder.WebSite.Company.City;
                fromAddress.Region = customerOrder.WebSite.Company.State;
                fromAddress.PostalCode = customerOrder.WebSite.Company.PostalCode;
                fromAddress.Country = customerOrder.WebSite.Company.Country;
            }

            return fromAddress;
        }

        protected virtual void ProcessRatedShippingCosts(CustomerOrder customerOrder, IList<ShippingCost> shippingCosts, IList<ShippingCost> ratedShippingCosts, bool supportsMultiCurrency)
        {
            // A ship code already in the list is skipped, so the first carrier processed to offer
            // a code keeps it. The list grows inside the loop, so repeats within one carrier's
            // results are dropped too.
            foreach (var shippingCost in ratedShippingCosts.Where(s => s.ShipVia.IsValid(customerOrder) && shippingCosts.All(sc => sc.ShipCode != s.ShipCode)))
            {
                if (customerOrder.IsSubscriptionOnlyOrder)
                {
                    // On subscription-only orders, only the ship via set on the first product that
                    // has one is kept; if no product sets one, all costs pass.
                    var subscriptionShipVia = customerOrder.OrderLines.Where(o => o.Product.SubscriptionShipVia != null).Select(o => o.Product.SubscriptionShipVia).FirstOrDefault();
                    if (subscriptionShipVia != null && shippingCost.ShipVia.Id != subscriptionShipVia.Id)
                    {
                        continue;
                    }
                }

                if (shippingCost.ShipCode != "Store Pickup")
                {
                    // Product-level overridden freight is added to every option except "Store
                    // Pickup".
                    shippingCost.Cost = shippingCost.Cost + customerOrder.ProductOverriddenFreightTotal;
                }

                if (!supportsMultiCurrency)
                {
                    // Costs from a service without multi-currency support are multiplied by the
                    // conversion rate, with 0 treated as 1. Example: 12 plus 3 of overridden
                    // freight at rate 1.5 gives 22.5.
                    shippingCost.Cost = shippingCost.Cost * (customerOrder.ConversionRate == 0 ? 1 : customerOrder.ConversionRate);
                }

                shippingCosts.Add(shippingCost);
            }
        }

        #endregion
    }

    /// <summary>
    /// Cache entry that pairs a cost list with the time it was calculated.
    /// </summary>
    public class CachedShippingCosts
    {
        #region Properties

        public DateTime CalculatedAt { get; set; }
        public IList<ShippingCost> ShippingCosts { get; set; }

        #endregion
    }
}
