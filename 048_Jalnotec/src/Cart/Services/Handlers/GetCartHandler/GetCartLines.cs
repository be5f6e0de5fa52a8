/*
 * Fills the cart result with per-line details, then decides whether the cart can be checked out or
 * quoted. When line results are requested and the cart has lines, the cart service builds them.
 * Four checks then run over them in turn: copying CantBuy from configuration options onto section
 * options, blocking on inactive products, blocking on inventory problems, and blocking on products
 * that cannot be bought. The checks only set CanCheckOut and CanRequestQuote to false, never to
 * true, so one check cannot undo another's block.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("GetCartLines")]
    public sealed class GetCartLines : HandlerBase<Parameters.GetCartParameter, GetCartResult>
    {
        private readonly ICartService cartService;
        private readonly InventorySettings inventorySettings;

        public GetCartLines(ICartService cartService, InventorySettings inventorySettings)
        {
            this.cartService = cartService;
            this.inventorySettings = inventorySettings;
        }

        public override int Order => 2500;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, Parameters.GetCartParameter parameter, GetCartResult result)
        {
            // The result passes through unchanged when line results are not requested or the cart
            // has no order lines.
            if (!parameter.GetCartLineResults || !result.Cart.OrderLines.Any())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getHiddenProducts = parameter.GetHiddenProducts;
            // A cart with status AwaitingApproval always loads hidden products, overriding a false
            // GetHiddenProducts from the caller.
            if (result.Cart != null && result.Cart.Status == "AwaitingApproval")
            {
                getHiddenProducts = true;
            }

            var getCartLineCollectionResult = this.cartService.GetCartLineCollection(new Parameters.GetCartLineCollectionParameter()
            {
                CartId = result.Cart.Id,
                GetCartResult = result,
                GetHiddenProducts = getHiddenProducts
            });

            if (getCartLineCollectionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getCartLineCollectionResult.SubCode, getCartLineCollectionResult.Message);
            }

            result.CartLineResults = getCartLineCollectionResult.GetCartLineResults;

            // CheckCantBuySectionOptions must run before CheckForViewOnlyProducts, because the
            // latter reads the CantBuy values copied onto the section options.
            CheckCantBuySectionOptions(result);
            CheckInactiveProducts(result);
            CheckInventory(result);
            CheckForViewOnlyProducts(result);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private void CheckCantBuySectionOptions(GetCartResult result)
        {
            // Options from all configured products are flattened into one list. A section option
            // therefore takes CantBuy from the first option with the same product id, whichever
            // product that option came from.
            var configurationSections = result.CartLineResults
                .Where(x => x.ProductDto.ConfigurationDto != null)
                .SelectMany(x => x.ProductDto.ConfigurationDto.Sections.SelectMany(y => y.Options)).ToList();

            foreach (var orderLineResult in result.CartLineResults.Where(x => x.SectionOptions.Any()))
            {
                foreach (var sectionOption in orderLineResult.SectionOptions)
                {
                    var configSectionOption = configurationSections.FirstOrDefault(x => x.ProductId == sectionOption.ProductId);
                    if (configSectionOption != null)
                    {
                        sectionOption.CantBuy = configSectionOption.CantBuy;
                    }
                }
            }
        }

        private void CheckInactiveProducts(GetCartResult result)
        {
            if (result.CartLineResults.Any(o => !o.ProductDto.IsActive))
            {
                result.CanCheckOut = false;
            }
        }

        private void CheckInventory(GetCartResult result)
        {
            // This overwrites any HasInsufficientInventory value already on the result with the
            // per-line evaluation below.
            result.HasInsufficientInventory = result.CartLineResults.Any(this.HasInsufficientInventory);
            if (result.HasInsufficientInventory)
            {
                result.CanCheckOut = false;
            }

            // A failed real-time inventory lookup on any line blocks checkout on its own, even
            // when no line is short.
            result.FailedToGetRealTimeInventory = result.CartLineResults.Any(o => o.FailedToGetRealTimeInventory);
            if (result.FailedToGetRealTimeInventory)
            {
                result.CanCheckOut = false;
            }
        }

        /// <summary>
        /// A line counts as short when its result already says so. It is also short when the
        /// product shows OutOfStock while it cannot be back-ordered, needs no quote, and the
        /// inventory service is not "RealTime". For example, an OutOfStock product with
        /// CanBackOrder true is not short. A null Availability never counts as OutOfStock.
        /// </summary>
        internal bool HasInsufficientInventory(GetCartLineResult getCartLineResult)
        {
            if (getCartLineResult.HasInsufficientInventory)
            {
                return true;
            }

            bool isRealTimeInventory = this.inventorySettings.InventoryService == "RealTime";
            return !getCartLineResult.ProductDto.CanBackOrder && !getCartLineResult.ProductDto.QuoteRequired && !isRealTimeInventory && getCartLineResult.ProductDto.Availability?.MessageType == Catalog.Services.Dtos.AvailabilityMessageType.OutOfStock;
        }

        private void CheckForViewOnlyProducts(GetCartResult result)
        {
            // Configured, non-fixed CantBuy products are exempt when their section options exist
            // and none of them is CantBuy. A null SectionOptions makes the ?? yield true, so that
            // product is not exempt.
            var skipProductIds = result.CartLineResults
                .Where(
                    x =>
                        x.ProductDto != null &&
                        x.ProductDto.IsConfigured &&
                        !x.ProductDto.IsFixedConfiguration &&
                        x.ProductDto.CantBuy &&
                        !(x.SectionOptions?.Any(b => b.CantBuy) ?? true))
                .Select(x => x.ProductDto.Id)
                .ToArray();

            // Any other CantBuy product blocks both checkout and quote requests.
            if (result.CartLineResults.Any(o => o.ProductDto.CantBuy && !skipProductIds.Contains(o.ProductDto.Id)))
            {
                result.CanCheckOut = false;
                result.CanRequestQuote = false;
            }
        }
    }
}
