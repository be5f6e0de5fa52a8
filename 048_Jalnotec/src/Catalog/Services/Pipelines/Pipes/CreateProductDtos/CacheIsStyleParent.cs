/*
 * For each product id in the result with no cache entry, records in the shared cache for 30
 * minutes whether any currently active product names it as StyleParentId. It reads ids but returns
 * the result unchanged.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class CacheIsStyleParent : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        public const string CacheKeyForIsStyleParent = "IsStyleParent:";
        /// <summary>
        /// Static and writable, so a new value applies only to entries added afterwards.
        /// </summary>
        public static TimeSpan CacheDurationForIsStyleParent = TimeSpan.FromMinutes(30);

        private ICacheManager cacheManager;

        public CacheIsStyleParent(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public int Order => 350;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // Cast to Guid? so the list's Contains can compare against the nullable StyleParentId
            // in the query below.
            var productIdsNotCached = result.ProductIdsInOrder.Where(o => !this.cacheManager.Contains(CacheKeyForIsStyleParent + o)).Cast<Guid?>().ToList();
            if (!productIdsNotCached.Any())
            {
                return result;
            }

            var productIdsWithStyles = unitOfWork.GetRepository<Product>().GetTable()
                .Where(o => productIdsNotCached.Contains(o.StyleParentId))
                .Where(o => o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                .Select(o => o.StyleParentId)
                .Distinct()
                .Cast<Guid?>()
                .ToList();

            foreach (var productId in productIdsNotCached)
            {
                // Ids without an active child are cached as false, so they are not queried again
                // until expiry; e.g. uncached A and B with one active child of A store A=true,
                // B=false.
                this.cacheManager.Add(CacheKeyForIsStyleParent + productId, productIdsWithStyles.Contains(productId), CacheDurationForIsStyleParent);
            }

            return result;
        }
    }
}
