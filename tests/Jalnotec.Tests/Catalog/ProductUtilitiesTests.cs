/*
 * Builds ProductUtilities over a mocked unit of work whose tables each test fills through Table,
 * and checks item restriction groups, the configuration data set, shipping weight by unit of
 * measure and the low stock level. Create passes the RestrictionsByItem setting, true by default,
 * and leaves the other dependencies null.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.EntityUtilities;
    using Moq;
    using Xunit;

    /// <summary>
    /// The product's own rules that the catalog, cart and pricing rest on: item restriction groups,
    /// the configuration data set, the weight of a unit of measure and the low stock level.
    /// </summary>
    public class ProductUtilitiesTests
    {
        /// <summary>
        /// Shared by Create and Table: Create hands it out through the factory, and Table sets
        /// which rows its repositories return.
        /// </summary>
        private readonly Mock<IUnitOfWork> unitOfWork = new Mock<IUnitOfWork>();

        private ProductUtilities Create(bool restrictionsByItem = true)
        {
            var factory = new Mock<IUnitOfWorkFactory>();
            factory.Setup(o => o.GetUnitOfWork()).Returns(this.unitOfWork.Object);
            var restrictions = new Mock<ProductRestrictionsSettings>();
            restrictions.Setup(o => o.RestrictionsByItem).Returns(restrictionsByItem);
            return new ProductUtilities(factory.Object, new Lazy<ICategoryUtilities>(() => null), new Lazy<IUserProfileUtilities>(() => null), new Lazy<IOrderLineUtilities>(() => null), new Lazy<ICurrencyFormatProvider>(() => null), restrictions.Object, null);
        }

        /// <summary>
        /// Sets the rows GetTable answers for type T; a later call for the same T replaces the
        /// earlier setup.
        /// </summary>
        private void Table<T>(params T[] rows) where T : class, IBusinessObject
        {
            var repository = new Mock<IRepository<T>>();
            repository.Setup(o => o.GetTable()).Returns(rows.AsQueryable());
            this.unitOfWork.Setup(o => o.GetRepository<T>()).Returns(repository.Object);
        }

        [Fact]
        public void GetRestrictedProductIds_FollowsTheGroupsConditionAndTheCustomersAssignment()
        {
            // Only the Include All condition uses the class constant; the others use the literal
            // "Exclude All".
            var includeAll = new RestrictionGroup { Id = Guid.NewGuid(), DefaultCondition = ProductUtilities.IncludeAll };
            var excludeAll = new RestrictionGroup { Id = Guid.NewGuid(), DefaultCondition = "Exclude All" };
            var unassigned = new RestrictionGroup { Id = Guid.NewGuid(), DefaultCondition = "Exclude All" };
            var billTo = new Customer { Id = Guid.NewGuid() };
            var shipTo = new Customer { Id = Guid.NewGuid() };
            var free = new Product { Id = Guid.NewGuid() };
            // Include All group, listed in the bill-to's assignment: a product listed under
            // Include All is restricted.
            var hiddenByIncludeAll = new Product { Id = Guid.NewGuid(), RestrictionGroupId = includeAll.Id };
            // Include All group but listed nowhere, so it stays visible.
            var shownByIncludeAll = new Product { Id = Guid.NewGuid(), RestrictionGroupId = includeAll.Id };
            // Exclude All group, listed in the ship-to's assignment, so it is allowed.
            var allowedByShipTo = new Product { Id = Guid.NewGuid(), RestrictionGroupId = excludeAll.Id };
            var notListedForShipTo = new Product { Id = Guid.NewGuid(), RestrictionGroupId = excludeAll.Id };
            // Its Exclude All group is assigned to neither customer, yet it comes back restricted.
            var inUnassignedGroup = new Product { Id = Guid.NewGuid(), RestrictionGroupId = unassigned.Id };
            this.Table(includeAll, excludeAll, unassigned);
            var billToAssignment = new CustomerRestrictionGroup { CustomerId = billTo.Id, RestrictionGroupId = includeAll.Id, Products = { hiddenByIncludeAll } };
            var shipToAssignment = new CustomerRestrictionGroup { CustomerId = shipTo.Id, RestrictionGroupId = excludeAll.Id, Products = { allowedByShipTo } };
            // The bill-to also has the Exclude All group with no products listed; allowedByShipTo
            // still comes back allowed, so the ship-to's listing keeps it visible.
            var billToExcludeAll = new CustomerRestrictionGroup { CustomerId = billTo.Id, RestrictionGroupId = excludeAll.Id };
            this.Table(billToAssignment, shipToAssignment, billToExcludeAll);
            var products = new List<Product> { free, hiddenByIncludeAll, shownByIncludeAll, allowedByShipTo, notListedForShipTo, inUnassignedGroup };

            var restricted = this.Create().GetRestrictedProductIds(products, billTo, shipTo);

            // Restricted ids come back in the order of the product list: hiddenByIncludeAll,
            // notListedForShipTo, inUnassignedGroup.
            Assert.Equal(new[] { hiddenByIncludeAll.Id, notListedForShipTo.Id, inUnassignedGroup.Id }, restricted);
            // With RestrictionsByItem off, nothing is restricted whatever the groups say.
            Assert.Empty(this.Create(restrictionsByItem: false).GetRestrictedProductIds(products, billTo, shipTo));
        }

        [Fact]
        public void UpdateConfigDataSet_SelectsExactlyTheChosenOptions_AndKeepsTheDefaultsWithoutAChoice()
        {
            // Label "Colour" differs from SectionName "Color"; the data set's SectionName column
            // is expected to hold the Label.
            var section = new ProductKitSection { Id = Guid.NewGuid(), SectionName = "Color", Label = "Colour", SortOrder = 1 };
            // Red is selected by default, has no product and sorts second (SortOrder 2).
            var red = new ProductKitSectionOption { Id = Guid.NewGuid(), Description = "Red", Selected = true, Price = 2, Quantity = 1, SortOrder = 2 };
            // Blue has a Name but no Description, a product id, UseProductPrice and quantity 3,
            // and sorts first.
            var blue = new ProductKitSectionOption { Id = Guid.NewGuid(), Name = "Blue", ProductId = Guid.NewGuid(), UseProductPrice = true, Quantity = 3, SortOrder = 1 };
            section.ProductKitSectionOptions.Add(red);
            section.ProductKitSectionOptions.Add(blue);
            var product = new Product { IsConfigured = true };
            product.ProductKitSections.Add(section);
            var utilities = this.Create();

            // With no choice (null) the rows keep each option's own Selected flag.
            var defaults = utilities.UpdateConfigDataSet(product, null).Tables["SectionOption"].Rows.Cast<System.Data.DataRow>().ToList();
            // Choosing Blue alone selects exactly Blue and clears Red, although Red is selected by
            // default.
            var chosen = utilities.UpdateConfigDataSet(product, new[] { blue.Id }).Tables["SectionOption"].Rows.Cast<System.Data.DataRow>().ToList();

            // Rows come out by SortOrder, Blue (1) before Red (2), not in the order the options
            // were added.
            Assert.Equal(new object[] { blue.Id, red.Id }, defaults.Select(o => o["SectionOptionId"]));
            Assert.Equal(new object[] { false, true }, defaults.Select(o => o["Selected"]));
            Assert.Equal(new object[] { true, false }, chosen.Select(o => o["Selected"]));
            // Blue's Description column holds its Name, and its integer quantity 3 comes back as
            // the decimal 3.
            Assert.Equal(new object[] { "Colour", "Blue", blue.ProductId, 3m, true }, new[] { "SectionName", "Description", "ProductId", "Quantity", "UseProductPrice" }.Select(o => chosen[0][o]));
            // Red has no product, so its ProductId cell is DBNull rather than an empty GUID.
            Assert.Equal(DBNull.Value, chosen[1]["ProductId"]);
        }

        [Fact]
        public void GetShippingWeight_AndGetLowStockQty_UseTheUnitOfMeasureAndTheProductsOwnLevel()
        {
            var product = new Product { ShippingWeight = 2.5m, UnitOfMeasure = "EA" };
            // One case (CS) is 12 of the base unit EA.
            product.ProductUnitOfMeasures.Add(new ProductUnitOfMeasure { UnitOfMeasure = "CS", QtyPerBaseUnitOfMeasure = 12 });
            var utilities = this.Create();

            // The unit is looked up case-insensitively ("cs" finds CS): 2.5 × 12 = 30.
            Assert.Equal(30m, utilities.GetShippingWeight(product, "cs"));
            Assert.Equal(2.5m, utilities.GetShippingWeight(product, "EA"));
            // Without a unit of measure the base weight 2.5 applies.
            Assert.Equal(2.5m, utilities.GetShippingWeight(product));
            // The product has no LowStockLevel of its own, so the passed level 5 is used.
            Assert.Equal(5m, utilities.GetLowStockQty(null, 5, product));
            product.LowStockLevel = 8;
            // Once the product has its own level, 8, it wins over the passed 5.
            Assert.Equal(8m, utilities.GetLowStockQty(null, 5, product));
        }
    }
}
