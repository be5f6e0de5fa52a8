/*
 * Builds a website, two bill-to customers and an active "Hide" restriction group linked to only
 * one of them in the test database. It then asks the container's product search pipeline to form
 * the restriction group filter for each customer on that same website. The pipeline is resolved
 * only after the inserts and the cache clear, and both calls differ only in their bill-to, so the
 * customer alone decides the outcome.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Search.ElasticsearchNext;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// A customer's restriction groups in the product search (the shared search pipeline from the start's
    /// container, on the test database): a "Hide" group of the bill-to takes its products out.
    /// </summary>
    public class RestrictionFilterTests
    {
        /// <summary>
        /// Saves at once and returns the same entity, so later lines can use it inline and read its
        /// Id, as the group's customer link does with billTo.
        /// </summary>
        private static T Insert<T>(IUnitOfWork unitOfWork, T entity) where T : class, IBusinessObject
        {
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }

        [Fact]
        public void AHideGroup_FiltersTheSearchOfItsBillTo_AndNotOfAnotherCustomer()
        {
            // Eight hex characters of a fresh GUID keep names, domain and customer numbers unique,
            // so repeated runs on the same database do not collide.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = Insert(unitOfWork, new Website { Name = "Restricted " + key, DomainName = key + ".example", Theme = new Theme { Name = "Restricted " + key } });
            var billTo = Insert(unitOfWork, new Customer { CustomerNumber = "R" + key, IsBillTo = true });
            var other = Insert(unitOfWork, new Customer { CustomerNumber = "O" + key, IsBillTo = true });
            var group = new RestrictionGroup { Name = "No bits " + key, IsActive = true, DisplayType = "Hide", ValidForWebsites = string.Empty };
            group.Websites.Add(website);
            // Only billTo is linked to the group, and only in its bill-to role; other has no link
            // at all.
            group.RestrictionGroupCustomers.Add(new RestrictionGroupCustomer { CustomerId = billTo.Id, ApplyWhenBillTo = true });
            Insert(unitOfWork, group);
            FallBackCache.Clear();
            var pipeline = TestDatabase.Locator.GetInstance<IProductSearchPipeline>();

            var restricted = pipeline.FormRestrictionGroupFilter(new FormRestrictionGroupFilterParameter(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto(website) && o.BillTo == billTo), new ElasticsearchQueryBuilder(null, null, null)));
            var free = pipeline.FormRestrictionGroupFilter(new FormRestrictionGroupFilterParameter(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto(website) && o.BillTo == other), new ElasticsearchQueryBuilder(null, null, null)));

            // The linked customer gets exactly this group's id and a hide sub-filter that is also
            // one of SubFilters; the other customer gets neither.
            Assert.Equal(new[] { group.Id }, restricted.HideRestrictionGroupIds);
            Assert.NotNull(restricted.HideSubFilter);
            Assert.Contains(restricted.HideSubFilter, restricted.SubFilters);
            Assert.Empty(free.HideRestrictionGroupIds);
            Assert.Null(free.HideSubFilter);
        }
    }
}
