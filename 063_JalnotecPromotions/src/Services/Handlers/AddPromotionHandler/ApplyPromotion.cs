/*
 * Attaches the requested promotion code to the cart, runs the promotion engine over the whole
 * cart, saves, and passes control to the next handler. It expects result.Cart to be filled
 * already, which GetCart does at Order 500. Later handlers read the promotions the engine produced
 * here to judge whether the code actually applied.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using System.Linq;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    [DependencyName(nameof(ApplyPromotion))]
    public sealed class ApplyPromotion : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly IPromotionEngine promotionEngine;
        private readonly CheckoutSettings checkoutSettings;

        public ApplyPromotion(
            IPromotionEngine promotionEngine,
            CheckoutSettings checkoutSettings)
        {
            this.promotionEngine = promotionEngine;
            this.checkoutSettings = checkoutSettings;
        }

        public override int Order => 700;

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
            var orderPromotionCode = new OrderPromotionCode() { Code = parameter.PromotionCode };
            this.AddPromotionCode(unitOfWork, result.Cart, orderPromotionCode);
            // Runs after the code is added and the recalculation flags are set, so the engine sees
            // the new code.
            this.promotionEngine.ApplyPromotions(result.Cart);
            unitOfWork.Save();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal void AddPromotionCode(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderPromotionCode orderPromotionCode)
        {
            // A code the engine already counts as present leaves the cart untouched, including its
            // recalculation flags. The engine alone decides how codes compare.
            if (this.promotionEngine.ListContainsPromotionCode(customerOrder.OrderPromotionCodes.Select(o => o.Code), orderPromotionCode.Code))
            {
                return;
            }

            var orderPromotionCodeRepository = unitOfWork.GetRepository<OrderPromotionCode>();

            // In single-promotion mode every existing code is deleted before the new one goes in.
            // A code matching the requested one never gets here, because of the early return
            // above.
            if (!this.checkoutSettings.AllowMultiplePromotions)
            {
                // Iterates over a copied list so the loop walks a fixed snapshot of the codes.
                foreach (var existingPromotionCode in customerOrder.OrderPromotionCodes.ToList())
                {
                    orderPromotionCodeRepository.Delete(existingPromotionCode);
                }

                // The deletions are saved before the new code is inserted.
                unitOfWork.Save();
            }

            // Links both sides of the relationship and queues the insert. Persistence happens in
            // Execute's Save after the engine has run.
            orderPromotionCode.CustomerOrder = customerOrder;
            customerOrder.OrderPromotionCodes.Add(orderPromotionCode);
            orderPromotionCodeRepository.Insert(orderPromotionCode);
            // Marks promotions, shipping and tax for recalculation, because a new code can change
            // all three.
            customerOrder.RecalculatePromotions = true;
            customerOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            customerOrder.RecalculateTax = true;
        }
    }
}
