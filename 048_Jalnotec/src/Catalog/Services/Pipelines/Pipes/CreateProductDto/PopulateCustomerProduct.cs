/*
 * Fills a product DTO's customer-specific name and unit of measure from the CustomerProduct row
 * for the current bill-to customer. It reads result.ProductDto, so an earlier pipe must have set
 * it. With no bill-to, or a bill-to that has no customer products at all, the result is returned
 * unchanged. When the product has no row of its own, the style parent's row is tried, but only its
 * unit of measure is copied.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using Jalnotec.Common.Extensions;

    public sealed class PopulateCustomerProduct : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        /// <summary>
        /// Prefix of the cache key; the bill-to Id is appended directly after the colon.
        /// </summary>
        public const string HasCustomerProductsKey = "HasCustomerProducts:";
        private readonly System.Lazy<ICacheManager> cacheManager;

        public PopulateCustomerProduct(System.Lazy<ICacheManager> cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public int Order
        {
            get
            {
                return 1100;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            Customer billTo = SiteContext.Current.BillTo;
            if (billTo == null)
            {
                return result;
            }

            IRepository<CustomerProduct> customerProductRepository = unitOfWork.GetRepository<CustomerProduct>();
            if (!this.HasCustomerProducts(customerProductRepository, billTo))
            {
                return result;
            }

            // Looked up by the natural key pair of bill-to Id and the DTO's product Id.
            CustomerProduct customerProduct = customerProductRepository.GetByNaturalKey(billTo.Id, result.ProductDto.Id);
            if (customerProduct == null)
            {
                Product parentProduct = unitOfWork.GetTypedRepository<IProductRepository>().GetStyleParent(parameter.Product);
                if (parentProduct == null)
                {
                    return result;
                }

                customerProduct = customerProductRepository.GetByNaturalKey(billTo.Id, parentProduct.Id);
                if (customerProduct != null)
                {
                    result.ProductDto.CustomerUnitOfMeasure = customerProduct.UnitOfMeasure;
                }

                return result;
            }

            result.ProductDto.CustomerName = customerProduct.Name;
            result.ProductDto.CustomerUnitOfMeasure = customerProduct.UnitOfMeasure;

            return result;
        }

        private bool HasCustomerProducts(
          IRepository<CustomerProduct> customerProductRepository,
          Customer billTo)
        {
            // Caches, per bill-to and for five minutes, whether any CustomerProduct row exists. A
            // customer with none skips the natural-key lookups without a query for each product.
            // Rows added during that window are not seen until the entry expires.
            return cacheManager.Value.Get($"{PopulateCustomerProduct.HasCustomerProductsKey}{billTo.Id}", () => customerProductRepository.GetTable().Any(cp => cp.CustomerId == billTo.Id), new TimeSpan?(TimeSpan.FromMinutes(5.0)));
        }
    }
}
