/*
 * Adds every requested line that has a product to the cart, one at a time, through the cart
 * service's single-line AddCartLine operation. It reads the cart and products that earlier
 * handlers in this chain stored on the result. Each per-line parameter is filled with the shared
 * cart, the product DTO and the product entity, so the single-line handlers do not fetch them
 * again. Recalculation is switched off for each line and left to the collection's own
 * RecalculateCart handler.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineCollectionHandler
{
    [DependencyName("AddCartLines")]
    public sealed class AddCartLines : HandlerBase<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        #region Dependencies

        private ICartService cartService;

        #endregion

        public AddCartLines(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 800;

        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            // The whole loop runs inside one SaveWithoutChangeTracking call on the unit of work,
            // rather than once per line.
            unitOfWork.SaveWithoutChangeTracking(() =>
                {
                    var productIds = result.GetProductCollectionResult.Products.Select(o => o.Id);
                    // One query loads every needed product entity into a dictionary keyed by Id.
                    // Lines then find their entity without a query per line.
                    var products = unitOfWork.GetRepository<Product>().GetTable().Where(o => productIds.Contains(o.Id)).ToDictionary(p => p.Id);

                    foreach (var addCartLineParameter in parameter.AddCartLineParameterCollection)
                    {
                        // Makes the per-line RecalculateCart handler return at once. The
                        // collection's RecalculateCart handler then prices the cart a single time
                        // after all lines are added.
                        addCartLineParameter.SkipRecalculateCart = true;
                        addCartLineParameter.CartId = parameter.CartId;
                        // Every line shares the GetCartResult that the GetCart handler stored, so
                        // all lines are added to the same cart object.
                        addCartLineParameter.GetCartResult = result.GetCartResult;

                        if (addCartLineParameter.CartLineDto.ProductId.HasValue)
                        {
                            // Setting ProductDto makes the per-line GetProduct handler reuse it
                            // instead of calling the product service.
                            addCartLineParameter.ProductDto = result.GetProductCollectionResult.ProductDtos.FirstOrDefault(p => p.Id.Equals(addCartLineParameter.CartLineDto.ProductId.Value));
                            // A line whose product id has no loaded entity is skipped silently,
                            // with no entry added to AddCartLineResultCollection; lines without a
                            // ProductId are skipped the same way.
                            if (products.TryGetValue(addCartLineParameter.CartLineDto.ProductId.Value, out var product))
                            {
                                // AddCartLine and CopyCustomProperties only load the product
                                // themselves when Product is null, so setting it here saves a
                                // lookup for each line.
                                addCartLineParameter.Product = product;
                                result.AddCartLineResultCollection.Add(this.cartService.AddCartLine(addCartLineParameter));
                            }
                        }
                    }
                });

            // The elapsed time comes from the stopwatch that GetCart started, so it covers
            // everything since that handler ran.
            LogHelper.For(this).Debug($"Finished adding Lines: {result.GetCartResult.Cart.OrderLines.Count}.  Elapsed milliseconds: {result.Stopwatch.ElapsedMilliseconds}");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
