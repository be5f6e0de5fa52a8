/*
 * Attaches the working line to the cart, fills defaults from the cart, gives it a line number and
 * inserts it. It reads result.CartLine, which GetCartLine (Order 100) and CreateCartLine (Order
 * 200) set. A line already in the cart's OrderLines is returned untouched, so WasAdded is not set
 * and SetRecalculateCartFlags skips its work.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public sealed class AddCartLine : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        public int Order
        {
            get { return 300; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            var cart = parameter.Cart;
            var cartLine = result.CartLine;

            if (cart.OrderLines.Contains(cartLine))
            {
                return result;
            }

            cartLine.CustomerOrder = cart;
            cartLine.CustomerOrderId = cart.Id;
            // Website falls back from the line, to the cart, to the current site's website loaded
            // from the repository.
            cartLine.Website = cartLine.Website ?? cart.Website ?? unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
            cartLine.WebsiteId = cartLine.Website.Id;
            // An empty tax code is replaced by the cart's; any other value stays.
            cartLine.TaxCode1 = cartLine.TaxCode1 == string.Empty ? cart.TaxCode1 : cartLine.TaxCode1;
            cartLine.TaxCode2 = cartLine.TaxCode2 == string.Empty ? cart.TaxCode2 : cartLine.TaxCode2;
            // The warehouse is always overwritten with the cart's default, and the ship site comes
            // from it only when it exists and its ShipSite is not blank.
            cartLine.Warehouse = cart.DefaultWarehouse;
            cartLine.ShipSite = cartLine.Warehouse?.ShipSite.IsBlank() == false ? cartLine.Warehouse.ShipSite : cartLine.ShipSite;

            cartLine.Line = !cart.Status.EqualsIgnoreCase("PunchOutOrderRequest")
                ? (cart.OrderLines.Any() ? cart.OrderLines.Max(o => o.Line) : 0) + 1
                : (!cart.OrderLines.Any(o => o.Line == cartLine.Line)
                    ? cartLine.Line
                    : cart.OrderLines.Max(o => o.Line) + 1);

            cart.OrderLines.Add(cartLine);

            var repository = unitOfWork.GetRepository<OrderLine>();
            repository.Insert(cartLine);

            result.WasAdded = true;

            return result;
        }
    }
}
