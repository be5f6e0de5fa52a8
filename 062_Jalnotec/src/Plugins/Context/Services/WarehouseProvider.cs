/*
 * Picks the warehouse to use for a request, either the default one for shipping or the one for
 * customer pick-up. GetDefaultWarehouse checks the ship-to and then the bill-to customer through
 * GetWarehouseFromCustomer, and falls back to the repository's cached default. GetPickUpWarehouse
 * walks a longer chain of candidates. When none of them applies, it caches the website's first
 * pick-up warehouse in the injected cache manager.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Filters;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Context.Services
{
    using Jalnotec.Data.Entities;
    public class WarehouseProvider : IWarehouseProvider, IDependency
    {
        private readonly ICacheManager cacheManager;

        public WarehouseProvider(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public WarehouseDto GetDefaultWarehouse(GetDefaultWarehouseParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }
            // First non-null wins: the ship-to default, then the bill-to default, then the
            // repository's cached default warehouse.
            return GetWarehouseFromCustomer(parameter.ShipTo) ?? GetWarehouseFromCustomer(parameter.BillTo) ?? parameter.UnitOfWork.GetTypedRepository<IWarehouseRepository>().GetCachedDefault();
        }

        public WarehouseDto GetPickUpWarehouse(GetPickUpWarehouseParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }
            // Website is required only for pick-up, because the cookie check and the final
            // fallback are limited to warehouses assigned to this website.
            if (parameter.Website == null)
            {
                throw new ArgumentNullException("Website");
            }
            IWarehouseRepository warehouseRepository = parameter.UnitOfWork.GetTypedRepository<IWarehouseRepository>();
            if (parameter.CookiePickUpWarehouseId.HasValue)
            {
                // A warehouse id from the cookie counts only if that warehouse exists and is
                // assigned to the current website; otherwise the chain goes on.
                var warehouse = warehouseRepository.GetTableAsNoTracking().FirstOrDefault(o => o.Id == parameter.CookiePickUpWarehouseId && o.Websites.Any(x => x.Id == parameter.Website.Id));
                if (warehouse != null) 
                {
                    return new WarehouseDto(warehouse);
                }
            }
            // The user profile's default warehouse is returned without an AllowPickup check, while
            // the ship-to and site defaults below must allow pick-up.
            if(parameter.UserProfile?.DefaultWarehouse != null)
            {
                return new WarehouseDto(parameter.UserProfile.DefaultWarehouse);
            }
            if (parameter.ShipTo?.DefaultWarehouse != null && parameter.ShipTo.DefaultWarehouse.AllowPickup)
            {
                return new WarehouseDto(parameter.ShipTo.DefaultWarehouse);
            }

            var defaultWarehouse = warehouseRepository.GetCachedDefault();
            if (defaultWarehouse != null && defaultWarehouse.AllowPickup)
            {
                return defaultWarehouse;
            }

            // Last resort: for each website, the pick-up warehouse that comes first by Name, kept
            // for 60 minutes under a key containing the website Id.
            return this.cacheManager.GetOrAdd($"DefaultPickupWarehouse{parameter.Website.Id}", () =>
                {
                    var warehouse = warehouseRepository.GetTableAsNoTracking().OrderBy(o => o.Name).FirstOrDefault(o => o.AllowPickup && o.Websites.Any(x => x.Id == parameter.Website.Id));

                    if (warehouse == null)
                    {
                        return null;
                    }
                    return new WarehouseDto(warehouse);
               }, TimeSpan.FromMinutes(60));
        }

        protected virtual WarehouseDto GetWarehouseFromCustomer(Customer customer)
        {
            // Customers numbered "ABANDONED CART" are skipped, as are customers without a default
            // warehouse; null lets the caller try its next source.
            if (customer != null && customer.CustomerNumber != "ABANDONED CART" && customer.DefaultWarehouse != null)
            {
                return new WarehouseDto(customer.DefaultWarehouse, true);
            }
            return null;
        }
    }
}
