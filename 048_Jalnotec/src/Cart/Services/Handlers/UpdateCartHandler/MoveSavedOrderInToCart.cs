/*
 * Turns a saved order back into an active cart when an update asks for status Cart and the loaded
 * order is Saved. Each eligible line is re-added through ICartService.AddCartLine with its
 * product, quantity, unit of measure, section options and custom properties. The cart is then
 * reloaded into result.GetCartResult, and the saved order entity is deleted through the unit of
 * work. A failed add stops the chain with that add's sub code and message.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("MoveSavedOrderInToCart")]
	public sealed class MoveSavedOrderInToCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		private readonly ICartService _cartService;
		private readonly IOrderLineUtilities _orderLineUtilities;

		public MoveSavedOrderInToCart(ICartService cartService, IOrderLineUtilities orderLineUtilities)
		{
			this._cartService = cartService;
			this._orderLineUtilities = orderLineUtilities;
		}

		public override int Order => 1500;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			// Both conditions must hold: the requested status is Cart and the loaded order is
			// Saved. Otherwise the handler only passes the request on.
			if (!parameter.Status.EqualsIgnoreCase("Cart") || !result.GetCartResult.Cart.Status.EqualsIgnoreCase("Saved"))
				return NextHandler.Execute(unitOfWork, parameter, result);
			CustomerOrder savedOrder = result.GetCartResult.Cart;
			DateTimeOffset now = DateTimeProvider.Current.Now;
			// A line is copied only if its product's ActivateOn is strictly before now, its
			// DeactivateOn is after now (null counts as no end), and it is not a promotion item.
			// For example, a product activated yesterday with no DeactivateOn qualifies, but a
			// promotion line for that product does not.
			foreach (OrderLine orderLine in savedOrder.OrderLines.Where(o => o.Product.ActivateOn < now && (o.Product.DeactivateOn ?? DateTimeOffset.MaxValue) > now && !o.IsPromotionItem))
			{
				AddCartLineParameter cartLineParameter = new AddCartLineParameter(new CartLineDto()
				{
					ProductId = new Guid?(orderLine.ProductId),
					QtyOrdered = new Decimal?(orderLine.QtyOrdered),
					UnitOfMeasure = orderLine.UnitOfMeasure,
					SectionOptionIds = this._orderLineUtilities.GetSectionOptions(orderLine)
				});
				// Custom properties are copied by name, except any named Configuration, compared
				// without regard to case.
				foreach (CustomProperty customProperty in orderLine.CustomProperties.Where(a => !a.Name.EqualsIgnoreCase("Configuration")))
					cartLineParameter.Properties.Add(customProperty.Name, customProperty.Value);
				AddCartLineResult cartLine = this._cartService.AddCartLine(cartLineParameter);
				// The first failing add ends the handler. Lines added before it are not undone
				// here, and the saved order is not deleted.
				if (cartLine.ResultCode != ResultCode.Success)
					return CreateErrorServiceResult(result, cartLine.SubCode, cartLine.Message);
			}
			// Reloads the cart, so later handlers work on the cart the lines were added to rather
			// than on the saved order.
			result.GetCartResult = this._cartService.GetCart(new GetCartParameter());
			// The delete is reached only after every eligible line has been added successfully.
			unitOfWork.GetRepository<CustomerOrder>().Delete(savedOrder);
			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
