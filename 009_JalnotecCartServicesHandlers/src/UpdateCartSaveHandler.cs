/*
 * Handles two cart status changes in the update-cart chain. A "Saved" request checks that saving
 * is allowed and that at least one line is not still being configured. It then clears promotions,
 * drops the lines still in configuration and marks the order Saved. A "Cart" request on an order
 * that is currently Saved re-adds its lines to the current cart through the AddCartLine handler,
 * reloads the current cart into the result and deletes the saved order. An error result from
 * either path, or one already passed in, stops the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSaveHandler")]
    public class UpdateCartSaveHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly IPromotionEngine PromotionEngine;

        public UpdateCartSaveHandler(IHandlerFactory handlerFactory, IPromotionEngine promotionEngine, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.HandlerFactory = handlerFactory;
            this.PromotionEngine = promotionEngine;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The status match is case-insensitive, so "saved" and "SAVED" also trigger the save.
            if (parameter.Status.EqualsIgnoreCase("Saved"))
            {
                result = this.SaveCart(result);
            }

            // The result may also arrive here already marked as an error by an earlier handler. In
            // that case it is returned without going further.
            if (result.ResultCode == ResultCode.Error)
            {
                return result;
            }

            // The move only happens when the loaded order is itself Saved. A "Cart" request on an
            // ordinary cart goes straight on to the next handler.
            if (parameter.Status.EqualsIgnoreCase("Cart") && result.GetCartResult.Cart.Status.EqualsIgnoreCase("Saved"))
            {
                result = this.MoveFromSavedToCart(unitOfWork, result);
                if (result.ResultCode == ResultCode.Error)
                {
                    return result;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Works on the cart held in GetCartResult and changes it in memory only. Nothing is
        /// persisted here.
        /// </summary>
        protected virtual UpdateCartResult SaveCart(UpdateCartResult result)
        {
            if (!result.GetCartResult.CanSaveOrder)
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartSaveNotAllowed, MessageProvider.Current.Cart_SaveNotAllowed);
            }

            var customerOrder = result.GetCartResult.Cart;

            // Lines in "ConfigurationInProgress" do not count. A cart made up only of such lines
            // fails with CartNoOrderLines, with a reload-the-cart hint added to the message.
            if (!customerOrder.OrderLines.Any(l => l.Status != "ConfigurationInProgress"))
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartNoOrderLines, MessageProvider.Current.Cart_NoOrderLines + " " + string.Format(MessageProvider.Current.Action_Reload_Page, "Cart"));
            }

            // Promotions are cleared before the in-progress lines are removed.
            this.PromotionEngine.ClearPromotions(customerOrder);

            // The loop walks from the last index down. That keeps the remaining ElementAt indexes
            // valid if a removal shrinks OrderLines.
            for (var index = customerOrder.OrderLines.Count - 1; index >= 0; index--)
            {
                var orderLine = customerOrder.OrderLines.ElementAt(index);
                if (orderLine.Status == "ConfigurationInProgress")
                {
                    this.CustomerOrderUtilities.RemoveOrderLine(customerOrder, orderLine, true);
                }
            }

            customerOrder.Status = "Saved";
            return result;
        }

        /// <summary>
        /// Adds each active, non-promotion line of the saved order to the current cart, one
        /// AddCartLine call per line. The first failed add returns its sub code and message, and
        /// any lines added before it stay added. The saved order is deleted only after every line
        /// succeeds and the current cart is reloaded.
        /// </summary>
        protected virtual UpdateCartResult MoveFromSavedToCart(IUnitOfWork unitOfWork, UpdateCartResult updateCartResult)
        {
            var handler = this.HandlerFactory.GetHandler<IHandler<AddCartLineParameter, AddCartLineResult>>();
            var customerOrder = updateCartResult.GetCartResult.Cart;
            // A product counts as active when ActivateOn is strictly before now and DeactivateOn
            // is either null or after now. A null DeactivateOn is treated as
            // DateTimeOffset.MaxValue, so it never expires.
            Func<Product, bool> isActive = product => (product.ActivateOn < DateTimeProvider.Current.Now) && (product.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now;

            foreach (var orderLine in customerOrder.OrderLines.Where(ol => isActive(ol.Product) && !ol.IsPromotionItem))
            {
                var addCartLineParameter = new AddCartLineParameter(
                    new CartLineDto
                    {
                        ProductId = orderLine.ProductId,
                        QtyOrdered = orderLine.QtyOrdered,
                        UnitOfMeasure = orderLine.UnitOfMeasure,
                        SectionOptionIds = this.GetSectionOptions(orderLine)
                    });
                // Every custom property except "Configuration" (matched case-insensitively) is
                // copied onto the new line.
                foreach (var customProperty in orderLine.CustomProperties.Where(a => !a.Name.EqualsIgnoreCase("Configuration")))
                {
                    addCartLineParameter.Properties.Add(customProperty.Name, customProperty.Value);
                }

                var addCartLineResult = new AddCartLineResult();
                addCartLineResult = handler.Execute(unitOfWork, addCartLineParameter, addCartLineResult);
                if (addCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<UpdateCartResult>(updateCartResult, addCartLineResult.SubCode, addCartLineResult.Message);
                }
            }

            // A GetCartParameter without a CartId is used here, so the reloaded cart is not looked
            // up by the saved order's id.
            updateCartResult.GetCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter(), new GetCartResult());

            unitOfWork.GetRepository<CustomerOrder>().Delete(customerOrder);
            return updateCartResult;
        }

        /// <summary>
        /// Collects the ids of the selected section options from the line's configuration data set.
        /// It returns an empty list when there is no data set or when either the "ConfigSection" or
        /// "SectionOption" table is missing. A row is kept only when its Selected value parses as
        /// true and its SectionOptionId parses as a Guid. For example, "True" with a valid Guid is
        /// added, while "False" or "yes" is skipped.
        /// </summary>
        protected virtual ICollection<Guid> GetSectionOptions(OrderLine orderLine)
        {
            var list = new List<Guid>();

            var configDataSet = this.OrderLineUtilities.GetConfigDataSet(orderLine);
            if (configDataSet == null || !configDataSet.Tables.Contains("ConfigSection") || !configDataSet.Tables.Contains("SectionOption"))
            {
                return list;
            }

            foreach (System.Data.DataRow configurationRow in configDataSet.Tables["SectionOption"].Rows)
            {
                bool selected;
                Guid sectionOptionId;
                if (bool.TryParse(configurationRow["Selected"].ToString(), out selected) && selected &&
                    Guid.TryParse(configurationRow["SectionOptionId"].ToString(), out sectionOptionId))
                {
                    list.Add(sectionOptionId);
                }
            }

            return list;
        }
    }
}
