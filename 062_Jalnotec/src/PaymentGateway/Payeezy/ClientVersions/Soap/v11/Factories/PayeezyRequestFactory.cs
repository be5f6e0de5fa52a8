/*
 * Turns a platform transaction into a v11 Payeezy request. The platform TransactionType is mapped
 * to a two-digit code, and those codes are also handed to the base class, whose RequiresCreditCard
 * and RequiresTransactionId checks decide which blocks are filled. Amounts and references are
 * always copied, and the cart is looked up by the reference number as the order number. When the
 * setting is on and the transaction is an authorize or purchase, Level 2/3 tax, ship-to and
 * line-item data are added. A verification string built from the billing address is attached
 * whenever the cart is found.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Data.IncludableQueryable;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Factories
{
    using System.Globalization;

    public sealed class PayeezyRequestFactory : BasePayeezyRequestFactory, IPayeezyRequestFactory
    {
        /// <summary>
        /// Codes passed to the base constructor in the order Authorize, Purchase, Capture, Refund,
        /// Void; one of them ends up in the request's TransactionType.
        /// </summary>
        public const string Authorize = "01";

        public const string Purchase = "00";

        public const string Capture = "32";

        public const string Refund = "34";

        public const string Void = "33";

        private readonly PayeezySettings payeezySettings;

        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public PayeezyRequestFactory(
            PayeezySettings payeezySettings,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICustomerOrderUtilities customerOrderUtilities)
            : base(Authorize, Purchase, Capture, Refund, Void)
        {
            this.payeezySettings = payeezySettings;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.customerOrderUtilities = customerOrderUtilities;
        }

        /// <summary>
        /// Credit and Refund both map to the refund code "34", and AuthorizeAndCapture maps to the
        /// purchase code "00". Any other TransactionType throws ArgumentException before a request
        /// is built.
        /// </summary>
        public override PayeezyRequest GetRequestFromTransaction(SubmitTransactionParameter parameter, bool useTokenExGateway)
        {
            PayeezyRequest payeezyRequest;
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorize:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Authorize);
                    break;
                case TransactionType.AuthorizeAndCapture:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Purchase);
                    break;
                case TransactionType.Capture:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Capture);
                    break;
                case TransactionType.Credit:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Refund);
                    break;
                case TransactionType.Void:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Void);
                    break;
                case TransactionType.Refund:
                    payeezyRequest = this.GetPayeezyRequest(parameter, Refund);
                    break;
                default:
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            return payeezyRequest;
        }

        private PayeezyRequest GetPayeezyRequest(SubmitTransactionParameter parameter, string transactionType)
        {
            // Amount uses invariant culture, so 1234.5m is sent as "1234.5" whatever the current
            // thread culture is.
            PayeezyRequest payeezyRequest = new PayeezyRequest
            {
                TransactionType = transactionType,
                Amount = parameter.Amount.ToString(CultureInfo.InvariantCulture),
                ReferenceNumber = parameter.ReferenceNumber,
                CustomerReferenceNumber = parameter.ErpNumber,
                CurrencyCode = parameter.CurrencyCode
            };

            // ITokenExUtilities is resolved from the global DependencyLocator at this point. The
            // expiry becomes the first of the month, e.g. year 2027 and month 3 give 2027-03-01
            // before the base class formats it. A month outside 1-12 makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            if (this.RequiresCreditCard(transactionType))
            {
                var tokenExUtilities = DependencyLocator.Current.GetInstance<ITokenExUtilities>();

                payeezyRequest.CreditCard = new PayeezyRequestCreditCard
                {
                    Type = parameter.CreditCard.CardType,
                    CardHolderName = parameter.CreditCard.CardHolderName,
                    CardNumber = tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber, false),
                    ExpirationDate =
                        this.CovertToPayeezyExpirationDateFormat(
                            new DateTime(parameter.CreditCard.ExpirationYear, parameter.CreditCard.ExpirationMonth, 1)),
                    CVV = tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true)
                };
            }

            // One unit of work serves both the cart lookup and the separate order-line query in
            // SetLevel2And3Data.
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            // Level 2/3 data is only for Authorize and AuthorizeAndCapture with the setting
            // enabled. With no LinesToCapture listed, the cart is loaded with all its lines and
            // products; with a list, the lines are queried separately. If no cart is found,
            // neither Level 3 data nor the verification string is set.
            if (this.payeezySettings.EnableLevel2And3DataOnTransactions
                && (parameter.TransactionType == TransactionType.AuthorizeAndCapture
                    || parameter.TransactionType == TransactionType.Authorize))
            {
                var orderLinesToCapture = GetOrderLinesToCapture(parameter);
                var cart = this.GetCart(unitOfWork, parameter, orderLinesToCapture.Any() is false);
                if (cart is not null)
                {
                    this.SetLevel2And3Data(parameter, payeezyRequest, unitOfWork, cart, orderLinesToCapture);
                    SetVerification(parameter, payeezyRequest, cart);
                }
            }
            else
            {
                // Every other case loads the cart without lines, only to build the verification
                // string.
                var cart = this.GetCart(unitOfWork, parameter);
                if (cart is not null)
                    SetVerification(parameter, payeezyRequest, cart);
            }

            // The original request token and number are copied only for codes the base class says
            // refer to an earlier transaction, e.g. capture, refund or void.
            if (!this.RequiresTransactionId(transactionType))
            {
                return payeezyRequest;
            }

            payeezyRequest.TransactionId = parameter.OriginalRequestToken;
            payeezyRequest.TransactionTag = parameter.OriginalRequestNumber;
            return payeezyRequest;
        }

        /// <summary>
        /// Read-only (no-tracking) cart query. Customer and its country feed the verification
        /// country, ShipTo and its country feed American Express data, the warehouse supplies
        /// ShipFromZip, and the user profile supplies the email fallback.
        /// </summary>
        private CustomerOrder GetCart(IUnitOfWork unitOfWork, SubmitTransactionParameter parameter,
            bool expandLines = false)
        {
            var query = unitOfWork.GetRepository<CustomerOrder>()
                    .GetTableAsNoTracking()
                    .Include(o => o.Customer)
                    .ThenInclude(c => c.Country)
                    .Include(o => o.ShipTo)
                    .ThenInclude(c => c.Country)
                    .Include(o => o.DefaultWarehouse)
                    .Include(o => o.PlacedByUserProfile)
                ;
            if (expandLines)
            {
                query = query.Include(o => o.OrderLines).ThenInclude(o => o.Product);
            }

            // Promotions are loaded under the same setting that turns on Level 2/3 data.
            if (this.payeezySettings.EnableLevel2And3DataOnTransactions)
            {
                query = query.Include(o => o.CustomerOrderPromotions);
            }

            // Matches the order by OrderNumber against the reference number and takes the first
            // match; no match logs a warning and returns null, which callers treat as "skip cart
            // data".
            var cart = query.FirstOrDefault(o => o.OrderNumber == parameter.ReferenceNumber);

            if (cart is null)
            {
                LogHelper.For(this).Warn($"Cart with OrderNumber equal to `{parameter.ReferenceNumber}` was not found.");
                return null;
            }

            return cart;
        }

        /// <summary>
        /// Only card types equal to "American Express", "Mastercard" or "Visa", ignoring case, get
        /// Level 3 data. Any other type returns before Tax1Amount or Level3 is touched.
        /// </summary>
        private void SetLevel2And3Data(
            SubmitTransactionParameter parameter,
            PayeezyRequest payeezyRequest,
            IUnitOfWork unitOfWork,
            CustomerOrder cart,
            Guid[] orderLineIds)
        {
            var isAmericanExpress = parameter.CreditCard.CardType.EqualsIgnoreCase("American Express");
            var isMastercard = parameter.CreditCard.CardType.EqualsIgnoreCase("Mastercard");
            var isVisa = parameter.CreditCard.CardType.EqualsIgnoreCase("Visa");

            if (!isAmericanExpress && !isMastercard &&
                 !isVisa)
            {
                return;
            }

            // An empty id list uses the lines already loaded on the cart. Otherwise it loads only
            // lines of this order whose Id is listed, so ids from another order are dropped.
            var cartLines = orderLineIds.Any() == false ? cart.OrderLines : unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking().Include(o => o.Product)
                .Where(o => o.CustomerOrderId == cart.Id).WhereContains(o => o.Id, orderLineIds).ToArray();

            payeezyRequest.Tax1Amount = cart.TaxAmount;

            payeezyRequest.Level3 = new PayeezyRequestLevel3Data
            {
                TaxAmount = cart.TaxAmount,
                ShipFromZip = cart.DefaultWarehouse.PostalCode
            };

            // For the ship-to name, first and last name are joined with a space. The email falls
            // back to the placing user's profile when the address email is blank, and Country
            // stays null if the ship-to has no country.
            if (isAmericanExpress)
            {
                payeezyRequest.Level3.ShipTo = new PayeezyRequestShipTo
                {
                    Name = parameter.ShipToAddress.FirstName + " " + parameter.ShipToAddress.LastName,
                    CustomerNumber = cart.ShipTo.ErpNumber,
                    Address1 = parameter.ShipToAddress.Address1,
                    City = parameter.ShipToAddress.City,
                    State = parameter.ShipToAddress.State,
                    Zip = parameter.ShipToAddress.PostalCode,
                    Country = cart.ShipTo.Country?.IsoCode2,
                    Email = parameter.ShipToAddress.Email.IsBlank()
                        ? cart.PlacedByUserProfile?.Email
                        : parameter.ShipToAddress.Email,
                    Phone = parameter.ShipToAddress.Phone
                };
            }

            // Visa additionally gets the discount total from the order utilities, shipping charges
            // as freight and a zero duty. Example line: net 4.50 at quantity 3 gives LineItemTotal
            // 13.50, flagged discounted if the regular price is 5.00.
            if (isVisa || isMastercard)
            {
                if (isVisa)
                {
                    payeezyRequest.Level3.DiscountAmount = this.customerOrderUtilities.GetTotalDiscountAmount(cart);
                    payeezyRequest.Level3.FreightAmount = cart.ShippingCharges;
                    payeezyRequest.Level3.DutyAmount = 0m;
                }

                payeezyRequest.Level3.Items = new List<PayeezyRequestItem>();
                foreach (var ol in cartLines)
                {
                    var line = new PayeezyRequestItem
                    {
                        Description = ol.Description,
                        ProductCode = ol.Product.ErpNumber,
                        Quantity = ol.QtyOrdered,
                        UnitCost = ol.UnitNetPrice,
                        UnitOfMeasure = ol.UnitOfMeasure,
                        LineItemTotal = ol.UnitNetPrice * ol.QtyOrdered,
                        DiscountIndicator = ol.UnitNetPrice < ol.UnitRegularPrice,
                        GrossNetIndicator = false
                    };

                    if (isVisa)
                    {
                        line.CommodityCode = ol.Product.Unspsc;
                    }

                    payeezyRequest.Level3.Items.Add(line);
                }
            }
            else
            {
                // American Express falls through to here and gets a reduced item list with only
                // description, quantity and unit cost.
                payeezyRequest.Level3.Items = cartLines.Select(
                    o => new PayeezyRequestItem
                    {
                        Description = o.Description,
                        Quantity = o.QtyOrdered,
                        UnitCost = o.UnitNetPrice
                    }).ToList();
            }
        }

        /// <summary>
        /// Reads the "LinesToCapture" property as ids split on commas or semicolons with empty
        /// entries removed. For example "a, b;" yields two trimmed entries, and a missing property
        /// yields an empty array.
        /// </summary>
        private static Guid[] GetOrderLinesToCapture(SubmitTransactionParameter parameter)
        {
            parameter.Properties.TryGetValue("LinesToCapture", out string linesToCaptureString);
            return linesToCaptureString
                ?.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Trim().ToGuid()).ToArray() ?? Array.Empty<Guid>();
        }

        /// <summary>
        /// Joins address, zip, city, state and country with pipes after passing them through
        /// Truncate with limits 19, 7, 7 and 2. The street part is Address1 and Address2 joined
        /// then trimmed, so a null Address2 leaves no trailing space. The country comes from the
        /// cart customer's country, not the billing address, and a missing country leaves the last
        /// segment empty.
        /// </summary>
        private static void SetVerification(SubmitTransactionParameter parameter, PayeezyRequest payeezyRequest,
            CustomerOrder cart)
        {
            var address1 = (parameter.BillToAddress.Address1 + " " + parameter.BillToAddress.Address2).Trim()
                .Truncate(19);
            var zipCode = parameter.BillToAddress.PostalCode.Truncate(7);
            var city = parameter.BillToAddress.City.Truncate(7);
            var state = parameter.BillToAddress.State.Truncate(2);
            var country = cart.Customer.Country?.IsoCode2.Truncate(2);

            payeezyRequest.VerificationStr1 = $"{address1}|{zipCode}|{city}|{state}|{country}";
        }
    }
}
