/*
 * Adds a customer-entered promotion code to the cart and re-runs the promotion engine. Execute
 * wraps the code in an OrderPromotionCode, passes it to AddPromotionCode, applies promotions to
 * the same cart, saves, and then hands on to the next handler. AddPromotionCode skips a code that
 * the engine finds already on the order. Otherwise it may first clear the existing codes, then
 * attaches and inserts the new one and flags the order for promotion, shipping and tax
 * recalculation.
 */
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ApplyPromotion")]
    public sealed class ApplyPromotion : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly IPromotionEngine promotionEngine;

        private readonly CheckoutSettings checkoutSettings;

        public ApplyPromotion(IPromotionEngine promotionEngine, CheckoutSettings checkoutSettings)
        {
            this.promotionEngine = promotionEngine;
            this.checkoutSettings = checkoutSettings;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override AddPromotionResult Execute(
            IUnitOfWork unitOfWork,
            AddPromotionParameter parameter,
            AddPromotionResult result)
        {
            var orderPromotionCode = new OrderPromotionCode { Code = parameter.PromotionCode };
            this.AddPromotionCode(unitOfWork, result.Cart, orderPromotionCode);

            // Promotions are applied even when AddPromotionCode returned early, so re-entering a
            // code still refreshes the cart's promotions before the save.
            this.promotionEngine.ApplyPromotions(result.Cart);

            unitOfWork.Save();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal void AddPromotionCode(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderPromotionCode orderPromotionCode)
        {
            if (this.promotionEngine.ListContainsPromotionCode(
                customerOrder.OrderPromotionCodes.Select(o => o.Code),
                orderPromotionCode.Code))
            {
                return;
            }

            IRepository<OrderPromotionCode> orderPromotionCodeRepository = unitOfWork.GetRepository<OrderPromotionCode>();
            
            // Allow only one promo to be applied
            if (!this.checkoutSettings.AllowMultiplePromotions)
            {
                // For example, with multiple promotions off and code A on the order, adding B
                // deletes A here and saves before B is inserted. ToList takes a snapshot, so the
                // loop does not enumerate the collection that deletions act on.
                foreach (var item in customerOrder.OrderPromotionCodes.ToList())
                {
                    orderPromotionCodeRepository.Delete(item);
                }

                unitOfWork.Save();
            }

            orderPromotionCode.CustomerOrder = customerOrder;
            customerOrder.OrderPromotionCodes.Add(orderPromotionCode);

            orderPromotionCodeRepository.Insert(orderPromotionCode);

            customerOrder.RecalculatePromotions = true;
            customerOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            customerOrder.RecalculateTax = true;
        }
    }
}
