/*
 * Cart update handler that starts a PayPal Express checkout when the cart is updated with PayPal
 * chosen and status PaypalSetup. It makes sure the order has a real order number and asks the
 * PayPal Express gateway to set up a sale or an authorization for the cart. It then puts the
 * PayPal redirect URL and token into the cart result for the client. Other updates, or a missing
 * PayPal gateway, pass straight to the next handler.
 */
using System.Linq;
using Jalnotec.Cart.Services.Handlers;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Infrastructure;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.PaymentGateway.PaypalExpress
{
    [DependencyName("SetupPaypalPayment")]
    public sealed class SetupPaypalPayment : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly IPaymentGatewayFactory paymentGatewayFactory;
        private readonly PaymentSettings paymentSettings;
        private readonly PayPalSettings payPalSettings;
        private readonly OrderManagementGeneralSettings orderManagementGeneralSettings;

        public SetupPaypalPayment(
            IPaymentGatewayFactory paymentGatewayFactory, 
            PaymentSettings paymentSettings, 
            PayPalSettings payPalSettings,
            OrderManagementGeneralSettings orderManagementGeneralSettings)
        {
            this.orderManagementGeneralSettings = orderManagementGeneralSettings;
            this.paymentGatewayFactory = paymentGatewayFactory;
            this.paymentSettings = paymentSettings;
            this.payPalSettings = payPalSettings;
        }

        /// <summary>
        /// Fixes this handler's position in the UpdateCart handler chain.
        /// </summary>
        public override int Order
        {
            get
            {
                return 1050;
            }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Status is compared case-insensitively, so paypalsetup also matches.
            if (!parameter.IsPayPal || !parameter.Status.EqualsIgnoreCase("PaypalSetup"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The as cast yields null when the factory returns nothing or another gateway type,
            // and either way PayPal setup is skipped.
            var paymentGateway = this.paymentGatewayFactory.GetPaymentGateway("PaypalExpress") as PaymentGatewayPaypalExpress;
            if (paymentGateway == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.GetCartResult.Cart;

            // Must run before SetUpTransaction, because the order number goes into the PayPal
            // order description.
            SetCustomerOrderNumber(unitOfWork, customerOrder);
            
            // Sale when payment settings submit sales, otherwise Bill, which the gateway sends to
            // PayPal as an authorization.
            var transactionType = this.paymentSettings.SubmitSaleTransaction ? TransactionType.Sale : TransactionType.Bill;
            var paymentResult = paymentGateway.SetUpTransaction(transactionType, customerOrder, "https://" + parameter.PaypalRedirectUrl);
            if (!paymentResult.Success)
            {
                // On failure the chain stops here and PayPal's messages are returned one per line.
                return this.CreateErrorServiceResult<UpdateCartResult>(result, Core.Services.SubCode.PaymentFailed, string.Join(System.Environment.NewLine, paymentResult.ResponseMessages));
            }

            string paypalDomain = payPalSettings.Live ? payPalSettings.LiveUrl : payPalSettings.SandboxUrl;
            if (!paypalDomain.StartsWith("https://"))
            {
                paypalDomain = "https://" + paypalDomain;
            }
            // The payment URL is the domain plus the express-checkout path with the setup token
            // appended, and the token is also returned on its own.
            result.GetCartResult.PaymentOptions = new Cart.Services.Dtos.PaymentOptionsDto
            {
                PayPalPaymentUrl = paypalDomain + "/cgi-bin/webscr?cmd=_express-checkout&token=" + paymentResult.ResponseToken, 
                PayPalToken = paymentResult.ResponseToken
            };

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private void SetCustomerOrderNumber(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            // update the order number in case it was defaulted to a Guid during checkout
            if (customerOrder.OrderNumber.IsGuid())
            {
                // Only a placeholder Guid number is replaced, and a real number is kept, so
                // repeated setup calls do not draw new numbers.
                var customerOrderRepository = unitOfWork.GetTypedRepository<ICustomerOrderRepository>();
                customerOrder.OrderNumber = customerOrderRepository.GetNextOrderNumber(
                    orderManagementGeneralSettings.OrderNumberPrefix,
                    orderManagementGeneralSettings.OrderNumberFormat);
            }
        }
    }
}
