namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    public sealed class PopulateCustomerProducts : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly Lazy<ICacheManager> cacheManager;

        public PopulateCustomerProducts(Lazy<ICacheManager> cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public int Order => 1300;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            var billTo = SiteContext.Current.BillTo;

            if (billTo == null || !result.StyledChildrenDtos.Any())
            {
                return result;
            }

            var customerProductRepository = unitOfWork.GetRepository<CustomerProduct>();
            // The check is cached for five minutes under a key built from the bill-to id, which
            // spares the batch queries for customers with no such records.
            if (!this.HasCustomerProducts(customerProductRepository, billTo))
            {
                return result;
            }

            var billToId = billTo.Id;

            var productIds = result.StyledChildrenDtos.Select(o => o.ProductId).ToArray();

            const int TakeLimit = 2000;
            // Batches the product ids so that each query's contains filter holds at most 2000 ids;
            // 4500 ids give Ceiling(2.25) = 3 queries of 2000, 2000 and 500.
            var skipLoops = (int)Math.Ceiling((decimal)productIds.Length / TakeLimit);

            var customerProductList = new System.Collections.Generic.List<CustomerProduct>();
            for (var i = 0; i < skipLoops; i++)
            {
                customerProductList.AddRange(
                    customerProductRepository.GetTableAsNoTracking().Where(o => o.CustomerId == billToId)
                        .WhereContains(o => o.ProductId, productIds.Skip(i * TakeLimit).Take(TakeLimit)));
            }

            // ToDictionary throws if two loaded records share a ProductId, so at most one record
            // per customer and product is expected.
            var customerProductDictionary = customerProductList.ToDictionary(o => o.ProductId);

            foreach (var styledChild in result.StyledChildrenDtos)
            {
                // DTOs without a matching record keep their CustomerName unchanged.
                if (!customerProductDictionary.TryGetValue(styledChild.ProductId, out var customerProduct))
                {
                    continue;
                }

                styledChild.CustomerName = customerProduct.Name;
            }

            return result;
        }

        private bool HasCustomerProducts(IRepository<CustomerProduct> customerProductRepository, Customer billTo) => this.cacheManager.Value.Get(
            $"HasCustomerProducts:{billTo.Id.ToString()}",
            () => customerProductRepository.GetTable().Any(cp => cp.CustomerId == billTo.Id),
            TimeSpan.FromMinutes(5));
    }
}
