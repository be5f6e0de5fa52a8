/*
 * Runs the cart line inventory pipe on one cart with two lines of the same bolt product. One line
 * is 3 boxes of 12 and the other is 2 each. The pipe sums the product's lines in base units and
 * compares the sum with the mocked stock on hand. Run stubs the shared site context service, the
 * settings, the inventory pipeline and the product utilities. It then returns the pipe's result
 * for the box line. Dispose resets the shared site context mock so other tests do not inherit the
 * "Ship" context.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Pipes.CreateGetCartLineResult;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart line's inventory step (048's GetInventory, order 200 of the cart line result): the
    /// lines of one product are counted in base units against its stock on hand.
    /// </summary>
    public class CartLineInventoryTests : IDisposable
    {
        public void Dispose() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();

        /// <summary>
        /// Builds a fresh cart and fresh mocks on each call, so one test can run it twice with
        /// different stock.
        /// </summary>
        private static CreateGetCartLineResultResult Run(bool showInventoryOnCart, decimal qtyOnHand)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.FulfillmentMethod).Returns("Ship");
            // The site context service is shared through the test container, which is why Dispose
            // resets it.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var settings = new Mock<InventorySettings>();
            settings.Setup(o => o.ShowInventoryOnCart).Returns(showInventoryOnCart);
            settings.Setup(o => o.InventoryService).Returns("Generic");
            var product = new Product { Id = Guid.NewGuid(), ErpNumber = "BOLT-1" };
            // Only BX has a conversion, 12 per base unit. The EA line is expected to count one per
            // unit.
            product.ProductUnitOfMeasures.Add(new ProductUnitOfMeasure { UnitOfMeasure = "BX", QtyPerBaseUnitOfMeasure = 12 });
            var boxes = new OrderLine { Product = product, UnitOfMeasure = "BX", QtyOrdered = 3 };
            var cart = new CustomerOrder();
            cart.OrderLines.Add(boxes);
            cart.OrderLines.Add(new OrderLine { Product = product, UnitOfMeasure = "EA", QtyOrdered = 2 });
            var inventory = new Mock<IInventoryPipeline>();
            // Stock is keyed by product Id, so both lines draw on the same 20 or 40.
            inventory.Setup(o => o.GetQtyOnHand(It.IsAny<GetQtyOnHandParameter>()))
                .Returns(new GetQtyOnHandResult { Inventories = new Dictionary<Guid, ProductInventory> { [product.Id] = new ProductInventory { QtyOnHand = qtyOnHand } } });
            // Inventory is tracked only for this product and the box line. The order line
            // utilities resolve to null.
            var pipe = new GetInventory(inventory.Object, settings.Object, Mock.Of<IProductUtilities>(o => o.GetConfiguredTrackInventory(product, It.IsAny<List<Guid>>(), boxes)), new Lazy<IOrderLineUtilities>(() => null));

            // The pipe writes into the result's line and its ProductDto, so both must exist before
            // the call.
            return pipe.Execute(null, new CreateGetCartLineResultParameter { GetCartResult = new GetCartResult { Cart = cart }, CartLine = boxes, ProductDto = new ProductDto() }, new CreateGetCartLineResultResult { GetCartLineResult = new GetCartLineResult { ProductDto = new ProductDto() } });
        }

        [Fact]
        public void ALineBeyondTheStockOnHand_HasInsufficientInventory()
        {
            // QtyLeft is stock minus the product's total in base units.
            var line = Run(true, 20).GetCartLineResult;

            // 3 boxes of 12 and 2 each: 38 ordered against 20 on hand.
            Assert.Equal(-18m, line.QtyLeft);
            Assert.True(line.HasInsufficientInventory);
            // With 40 on hand, 38 fits and QtyLeft would be 2.
            Assert.False(Run(true, 40).GetCartLineResult.HasInsufficientInventory);
        }

        [Fact]
        public void WhereTheCartShowsNoStock_TheLineHasAPlainInformationMessage()
        {
            // With the cart hiding stock, even zero on hand gives no warning.
            var availability = Run(false, 0).GetCartLineResult.ProductDto.Availability;

            Assert.Equal(new object[] { AvailabilityMessageType.Information, string.Empty }, new object[] { availability.MessageType, availability.Message });
        }
    }
}
