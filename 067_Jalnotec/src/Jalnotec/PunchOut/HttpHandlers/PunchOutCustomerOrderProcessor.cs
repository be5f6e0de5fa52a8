/*
 * Turns a stored punchout order request into a submitted cart. ProcessPunchOutOrder reuses and
 * empties the cart of an existing punchout session, or has the factory build a new order. It then
 * copies header values from the request and its extrinsics and resolves bill-to and ship-to
 * through a fixed chain of lookups. Next it adds each item line, priced either at the buyer's
 * price or through the pricing pipeline, and optionally runs shipping and tax pricing before
 * handing the order to the cart service as "Submitted". The customer must be set before lines are
 * priced, because line pricing reads the order's bill-to, ship-to and currency. Every step shares
 * one unit of work, which is saved at several points along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Punchout.Enums;
using Jalnotec.Punchout.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
    public partial class PunchOutCustomerOrderProcessor : IPunchOutCustomerOrderProcessor, IDependency
    {
        /// <summary>
        /// All collaborators are kept in protected fields so subclasses overriding the virtual
        /// steps can reach the same services and the same unit of work.
        /// </summary>
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutCustomerOrderFactory CustomerOrderFactory;
        protected readonly IPunchOutProductFinder ProductFinder;
        protected readonly IPunchOutOrderRequestDataValidator PunchOutOrderRequestDataValidator;
        protected readonly IPunchOutCurrencyResolver CurrencyResolver;
        protected readonly ICartService CartService;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly ICartPipeline CartPipeline;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly IWarehouseProvider WarehouseService;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly PunchoutSettings PunchoutSettings;
        protected readonly CartSettings CartSettings;

        /// <summary>
        /// The container supplies every dependency; the settings objects arrive as ready instances
        /// rather than services.
        /// </summary>
        public PunchOutCustomerOrderProcessor(
            IArgumentContract argumentContract,
            IUnitOfWorkFactory unitOfWorkFactory,
            IPunchOutCustomerOrderFactory customerOrderFactory,
            IPunchOutProductFinder punchOutProductFinder,
            IPunchOutOrderRequestDataValidator punchOutOrderRequestDataValidator,
            IPunchOutCurrencyResolver currencyResolver,
            ICartService cartService,
            ICustomerOrderUtilities customerOrderUtilities,
            ICartPipeline cartPipeline,
            IOrderLineUtilities orderLineUtilities,
            IWarehouseProvider warehouseService,
            IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger,
            PunchoutSettings punchoutSettings,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.ArgumentContract = argumentContract;

            // Only these six arguments are asserted non-null; the other dependencies are stored
            // exactly as passed.
            this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
                .AssertNotNull(customerOrderFactory, "customerOrderFactory")
                .AssertNotNull(punchOutProductFinder, "punchOutProductFinder")
                .AssertNotNull(punchOutOrderRequestDataValidator, "punchOutOrderRequestDataValidator")
                .AssertNotNull(currencyResolver, "currencyResolver")
                .AssertNotNull(customerOrderUtilities, "customerOrderUtilities");

            // The unit of work is fetched once here and reused for every repository query and Save
            // in this instance, so all lookups and edits for one order share it.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CustomerOrderFactory = customerOrderFactory;
            this.ProductFinder = punchOutProductFinder;
            this.PunchOutOrderRequestDataValidator = punchOutOrderRequestDataValidator;
            this.CurrencyResolver = currencyResolver;
            this.CartService = cartService;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.CartPipeline = cartPipeline;
            this.OrderLineUtilities = orderLineUtilities;
            this.WarehouseService = warehouseService;
            this.PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
            this.PunchoutSettings = punchoutSettings;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        /// <summary>
        /// Steps run in a fixed order: customer before currency and lines, because
        /// ProcessOrderRequestLinePrice reads Customer, ShipTo and Currency from the order, and
        /// lines before shipping and taxes, which price the whole cart. An info message is logged
        /// against the request after each step, so the log shows how far a failed run got.
        /// </summary>
        public virtual void ProcessPunchOutOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest)
        {
            // With a session, its emptied cart is reused; with a null session the factory builds a
            // new order for the current website from the request.
            var customerOrder = this.PreProcessExistingPunchOutSessionOrder(punchOutSession, punchOutOrderRequest)
                               ?? this.CustomerOrderFactory.CreateCustomerOrder(
                                   SiteContext.Current.WebsiteDto,
                                   punchOutOrderRequest);

            // This interim status is the one saved with the header below; UpdateCart later asks
            // for "Submitted".
            customerOrder.Status = "PunchOutOrderRequest";

            // When the request arrives without its item lines loaded, they are read by request id
            // so ProcessOrderLines has something to iterate; if none exist either way, the order
            // is submitted with no lines.
            if (punchOutOrderRequest.PunchOutOrderRequestItemOuts == null
                || !punchOutOrderRequest.PunchOutOrderRequestItemOuts.Any())
            {
                punchOutOrderRequest.PunchOutOrderRequestItemOuts = this.UnitOfWork
                    .GetRepository<PunchOutOrderRequestItemOut>()
                    .GetTable().Where(p => p.PunchOutOrderRequestId == punchOutOrderRequest.Id).ToList();
            }

            // ProcessCustomer throws ArgumentException when none of its rules matches, which stops
            // the run before any header field is copied.
            this.ProcessCustomer(customerOrder, punchOutOrderRequest);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing customer.");

            // Emails are merged into the order's lists rather than replacing them.
            this.SetContactInformation(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing contact information.");

            // Currency is resolved after the customer is chosen and before lines are priced, since
            // the pipeline pricing request passes customerOrder.Currency.CurrencyCode.
            this.SetCurrency(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing currency.");

            // The PO number is copied as given, even when empty.
            this.SetPo(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing po number.");

            // ShipPartial is the inverse of the request's ShipComplete flag.
            this.SetShipPartial(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing ship partial.");

            this.SetOrderDate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing order date.");

            // SetRequestedShipDate and SetShipVia read request extrinsics rather than fixed
            // request fields.
            this.SetRequestedShipDate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing ship date.");

            // This runs after ProcessCustomer, so a matching ShipVia extrinsic overrides the ship
            // via that SetCustomer took from the bill-to.
            this.SetShipVia(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing ship via.");

            this.SetOrderNotes(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing order notes.");

            // Which extrinsics become order properties is decided by PunchoutSettings, not by the
            // request.
            this.SetCustomFields(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing custom fields.");

            // Lines are added only after the header is complete.
            this.ProcessOrderLines(customerOrder, punchOutOrderRequest);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished processing order lines.");

            // Skipped entirely when the buyer's prices are accepted; see
            // OrderRequestLineAcceptPriceProvided.
            this.CalculateShippingAndTaxes(punchOutOrderRequest, customerOrder);

            // Header validation runs last so it sees every value set above, including line-driven
            // totals.
            this.PunchOutOrderRequestDataValidator.Validate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                punchOutOrderRequest,
                PunchOutOrderRequestMessageType.Info,
                "Finished order header validation.");

            // Persists the header, lines and log messages before the cart service is called with
            // the order's id.
            this.UnitOfWork.Save();

            // The placing user falls back to the request's user; UserProfile.Id is read next, so
            // at least one of them must be set.
            var userProfile = (customerOrder.PlacedByUserProfile
                               ?? punchOutOrderRequest.UserProfile);

            // ShipVia may still be null after SetCustomer and SetShipVia, so its id is passed
            // through the null-conditional as null.
            var updateCartResult = this.CartService.UpdateCart(
                new UpdateCartParameter
                {
                    CartId = customerOrder.Id,
                    Status = "Submitted",
                    UserProfileId = userProfile.Id,
                    BillToId = customerOrder.Customer.Id,
                    ShipToId = customerOrder.ShipTo.Id,
                    ShipViaId = customerOrder.ShipVia?.Id,
                    Notes = customerOrder.Notes,
                    PoNumber = customerOrder.CustomerPO,
                    TermsCode = customerOrder.Customer.TermsCode,
                    // Paid on the bill-to's terms, as the order request's cart step submits it: a signed-in submit needs its method.
                    PaymentMethod = customerOrder.Customer.TermsCode.IsNotBlank() ? new Jalnotec.Cart.Services.Dtos.PaymentMethodDto { Name = customerOrder.Customer.TermsCode } : null
                });

            // A non-success result surfaces as a plain Exception carrying the service message; the
            // Saves above are not undone by this method.
            if (updateCartResult.ResultCode != ResultCode.Success)
            {
                throw new Exception(updateCartResult.Message);
            }
        }

        /// <summary>
        /// Prices shipping and taxes only; order totals and line prices are switched off because
        /// lines already carry their prices. Only a DataException is caught and logged as an Error
        /// message so the order is still produced; any other exception propagates to the caller.
        /// </summary>
        protected virtual void CalculateShippingAndTaxes(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // Buyer-priced orders get no shipping or tax calculation from this method.
            if (!this.OrderRequestLineAcceptPriceProvided(customerOrder))
            {
                // Invalide shipping method may thrown a plugin exception in Calculating Shipping step
                // Therefore we need call GetCartPricing seperately
                var pricingParameter = new GetCartPricingParameter(customerOrder) {
                    CalculateShipping = true,
                    CalculateTaxes = true,
                    CalculateOrderTotal = false,
                    CalculateOrderLines = false,
                };
                try
                {
                    this.PricingPipeline.GetCartPricing(pricingParameter);
                }
                catch (DataException e)
                {
                    // For Calculating Shipping/Taxes exception, just log error info and don't stop to generate an order
                    this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                        punchOutOrderRequest,
                        PunchOutOrderRequestMessageType.Error,
                        e.Message);
                }
                finally
                {
                    // Both "Finished" messages are written in the finally block, so they appear
                    // whether pricing succeeded or an Error was logged just before.
                    this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Finished calculating shipping cost.");

                    this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                        punchOutOrderRequest,
                        PunchOutOrderRequestMessageType.Info,
                        "Finished calculating tax amount.");
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the resolver, which sets the currency on the order.
        /// </summary>
        protected virtual void SetCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            this.CurrencyResolver.ResolveCurrency(punchOutOrderRequest, customerOrder);
        }

        protected virtual void SetContactInformation(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            if (punchOutOrderRequest.BillToEmail.Length > 0 && !customerOrder.BTEmail.Contains(punchOutOrderRequest.BillToEmail))
            {
                // The comma is added only when the list already holds something, so an empty
                // BTEmail becomes just the request email.
                customerOrder.BTEmail = customerOrder.BTEmail + (customerOrder.BTEmail.Length > 0 ? "," : string.Empty) + punchOutOrderRequest.BillToEmail;
            }

            if (punchOutOrderRequest.ShipToEmail.Length > 0 && !customerOrder.STEmail.Contains(punchOutOrderRequest.ShipToEmail))
            {
                customerOrder.STEmail = customerOrder.STEmail + (customerOrder.STEmail.Length > 0 ? "," : string.Empty) + punchOutOrderRequest.ShipToEmail;
            }
        }

        /// <summary>
        /// Comments are appended to whatever Notes already holds, with no separator; a null
        /// Comments leaves Notes as it was.
        /// </summary>
        protected virtual void SetOrderNotes(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            customerOrder.Notes += punchOutOrderRequest.Comments;
        }

        /// <summary>
        /// Uses the first extrinsic named "RequestedShipDate", matched without regard to case.
        /// Parsing uses the current culture, and RoundtripKind keeps the kind written in the text,
        /// so a value ending in "Z" becomes a Utc DateTime. A missing, empty or unparsable value
        /// leaves the existing date untouched.
        /// </summary>
        protected virtual void SetRequestedShipDate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            DateTime requestedShipDate;
            var punchOutRequestedDateExtrinsic = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase("RequestedShipDate"));
            if (!string.IsNullOrEmpty(punchOutRequestedDateExtrinsic?.Value)
                && DateTime.TryParse(punchOutRequestedDateExtrinsic.Value, null, DateTimeStyles.RoundtripKind, out requestedShipDate))
            {
                customerOrder.RequestedShipDate = requestedShipDate;
            }
        }

        /// <summary>
        /// The first "ShipVia" extrinsic, matched without regard to case, is looked up against
        /// ShipVia.ErpShipCode. A missing or blank value, or a code with no match, keeps whatever
        /// ShipVia the order already has.
        /// </summary>
        protected virtual void SetShipVia(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            var extrinsicShipViaCode = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase("ShipVia"));
            if (extrinsicShipViaCode == null || extrinsicShipViaCode.Value.IsBlank())
            {
                return;
            }

            var shipVia = UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == extrinsicShipViaCode.Value);
            if (shipVia != null)
            {
                // Both the navigation property and the foreign key are set so they agree before
                // the next Save.
                customerOrder.ShipVia = shipVia;
                customerOrder.ShipViaId = shipVia.Id;
            }
        }

        /// <summary>
        /// OrderCustomPropertyFields is a comma-separated list of names; empty entries are dropped
        /// but entries are not trimmed, so "A, B" yields "A" and " B". Each name is matched to an
        /// extrinsic without regard to case. A missing extrinsic or an empty value logs a Warn and
        /// skips that name; otherwise the value is stored as an order property under the name
        /// exactly as written in the setting.
        /// </summary>
        protected virtual void SetCustomFields(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            var customFields = PunchoutSettings.OrderCustomPropertyFields.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < customFields.Length; i++)
            {
                var punchoutOrderCustomProperty = customFields[i];
                var extrinsic = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase(punchoutOrderCustomProperty));
                if (extrinsic == null)
                {
                    this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                        punchOutOrderRequest,
                        PunchOutOrderRequestMessageType.Warn,
                        string.Format("Custom field {0} was not found in request.", punchoutOrderCustomProperty));

                    // Skipping rather than throwing means a buyer that omits a configured field
                    // still gets an order.
                    continue;
                }

                if (string.IsNullOrEmpty(extrinsic.Value))
                {
                    this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                       punchOutOrderRequest,
                       PunchOutOrderRequestMessageType.Warn,
                       string.Format("Custom field {0} was found in request but did not have a value.", punchoutOrderCustomProperty));

                    continue;
                }

                customerOrder.SetProperty(punchoutOrderCustomProperty, extrinsic.Value);
            }
        }

        /// <summary>
        /// OrderDate is overwritten only when the request string parses; a null or malformed value
        /// keeps the date the order already has.
        /// </summary>
        protected virtual void SetOrderDate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            DateTime outDate;
            if (DateTime.TryParse(punchOutOrderRequest.OrderDate, null, DateTimeStyles.RoundtripKind, out outDate))
            {
                customerOrder.OrderDate = outDate;
            }
        }

        protected virtual void SetPo(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            customerOrder.CustomerPO = punchOutOrderRequest.CustomerPo;
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false" in any case; anything else, including null,
        /// leaves the flag false. Example: "True" gives ShipPartial false, while "yes" or null
        /// gives ShipPartial true.
        /// </summary>
        protected virtual void SetShipPartial(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            bool shipCompleteFlag;
            bool.TryParse(punchOutOrderRequest.ShipComplete, out shipCompleteFlag);

            customerOrder.ShipPartial = !shipCompleteFlag;
        }

        /// <summary>
        /// Returns null when there is no session, which makes the caller build a new order.
        /// Otherwise it reuses the session's order, empties it, and links the request to that order
        /// and session through both the navigation properties and the ids.
        /// </summary>
        protected virtual CustomerOrder PreProcessExistingPunchOutSessionOrder(
            PunchOutSession punchOutSession,
            PunchOutOrderRequest punchOutOrderRequest)
        {
            if (punchOutSession == null)
            {
                return null;
            }

            // user could have went straight from returning from a punchout 
            // session to editing his cart and we do NOT want 
            // to edit an order, create a new order
            var customerOrder = punchOutSession.CustomerOrder;
            // Emptying happens before any new lines are added, so lines from the earlier cart
            // never mix with the request's lines.
            this.CustomerOrderUtilities.EmptyCart(customerOrder);

            punchOutOrderRequest.CustomerOrder = customerOrder;
            punchOutOrderRequest.CustomerOrderId = customerOrder.Id;
            punchOutOrderRequest.PunchOutSession = punchOutSession;
            punchOutOrderRequest.PunchOutSessionId = punchOutSession.Id;

            // Saved here so the emptied cart and the request links are stored before header
            // processing starts.
            this.UnitOfWork.Save();

            return customerOrder;
        }

        /// <summary>
        /// Lines are processed in LineNumber order so cart lines follow the buyer's sequence. Save
        /// runs once after all lines; an exception on any line leaves this Save unreached.
        /// </summary>
        protected virtual void ProcessOrderLines(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            foreach (var requestLine in punchOutOrderRequest.PunchOutOrderRequestItemOuts.OrderBy(x => x.LineNumber))
            {
                this.ProcessOrderRequestLine(customerOrder, requestLine);
            }

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Tries the address rules in a fixed order and stops at the first that succeeds, logging
        /// which one matched. The first five rules set bill-to and ship-to through SetCustomer;
        /// only the customer-table rule also grants the user access to the customer. The last two
        /// rules set nothing on the order.
        /// </summary>
        protected void ProcessCustomer(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            // Shipping: Find by Customer Addresses
            if (this.MappedShippedToFromProvidedShipToId(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Shipping address found in customer table for provided ship address id.");

                return;
            }

            // Shipping: Find by PunchOutCustomerUserProfileMap
            if (this.MappedShippedTo(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Shipping address found in mapping table for provided ship address id.");

                return;
            }

            // Shipping: Find by UserProfile default Customer
            if (this.MappedShippedToFromUserDefault(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Shipping address found from user profile default customer.");

                return;
            }

            // Billing: Find by PunchOutCustomerUserProfileMap
            if (this.MappedBillTo(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Billing address found in mapping table for provided bill address id.");

                return;
            }

            // Billing and Shipping: Find by Customer table
            if (this.MappedBillToAndShipToFromCustomerTable(customerOrder, punchOutOrderRequest))
            {
                this.AssignUserProfileToCustomer(customerOrder, punchOutOrderRequest);
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Billing and shipping address found in customer table for provided bill address id and ship address id.");

                return;
            }

            // Fallback: From PunchOut session
            if (this.MappedFromPunchOutSession(customerOrder))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Address found in punchout session.");

                return;
            }

            // MappedFromDefault returns the opposite of MappedFromPunchOutSession, so unless a
            // subclass overrides them one of these two rules always succeeds and the exception
            // below is reached only then.
            if (this.MappedFromDefault(customerOrder))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Default address found.");

                return;
            }

            // No address source matched, so the run stops before any other header field is set.
            throw new ArgumentException("No address found for request.");
        }

        /// <summary>
        /// Applies only when the user's "Punchout_UseProvidedShipToId" property is "true" in any
        /// case (the default is "false"), and only when the order already has a customer. The
        /// request's ShipToAddressId is compared with ErpSequence among the ship-tos available to
        /// this user on the current website, and the existing bill-to is kept.
        /// </summary>
        protected virtual bool MappedShippedToFromProvidedShipToId(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            if (!punchOutOrderRequest.UserProfile.GetProperty("Punchout_UseProvidedShipToId", "false").EqualsIgnoreCase("true"))
            {
                return false;
            }

            if (customerOrder.Customer == null)
            {
                return false;
            }

            var shipTo = this.UnitOfWork.GetTypedRepository<ICustomerRepository>()
                .GetAvailableShipTos(customerOrder.Customer, punchOutOrderRequest.UserProfile.Id, SiteContext.Current.WebsiteDto.Id)
                .FirstOrDefault(o => o.ErpSequence == punchOutOrderRequest.ShipToAddressId);

            if (shipTo != null)
            {
                this.SetCustomer(customerOrder, customerOrder.Customer, shipTo);
            }

            return shipTo != null;
        }

        /// <summary>
        /// Finds the map entry for the request's ship address id and user. When the mapped customer
        /// has a parent, the parent becomes the bill-to and the mapped customer the ship-to;
        /// without a parent the mapped customer fills both roles.
        /// </summary>
        protected virtual bool MappedShippedTo(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var map = this.GetCustomerUserProfileMap(punchOutOrderRequest.ShipToAddressId, punchOutOrderRequest.UserProfile);
            if (map != null)
            {
                Customer billTo = null;
                if (map.Customer.ParentId.HasValue)
                {
                    // The parent is loaded by id; if that lookup returns null, the mapped customer
                    // is used as the bill-to instead.
                    billTo = this.UnitOfWork.GetRepository<Customer>().Get(map.Customer.ParentId.Value);
                }

                this.SetCustomer(customerOrder, billTo ?? map.Customer, map.Customer);
            }

            return map != null;
        }

        /// <summary>
        /// The user's default customer is used only when it is a ship-to; its Parent becomes the
        /// bill-to, or the customer itself when it has no parent.
        /// </summary>
        protected virtual bool MappedShippedToFromUserDefault(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var shipTo = (punchOutOrderRequest.UserProfile.DefaultCustomer != null && punchOutOrderRequest.UserProfile.DefaultCustomer.IsShipTo)
                ? punchOutOrderRequest.UserProfile.DefaultCustomer
                : null;

            if (shipTo != null)
            {
                this.SetCustomer(customerOrder, shipTo.Parent ?? shipTo, shipTo);
            }

            return shipTo != null;
        }

        /// <summary>
        /// Maps the request's bill address id to a customer, then takes that customer's default
        /// ship-to for the user and current website. A missing UserProfileId is passed as
        /// Guid.Empty. If no default ship-to exists, this returns false even though a map entry was
        /// found, and the next rule is tried.
        /// </summary>
        protected virtual bool MappedBillTo(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var map = this.GetCustomerUserProfileMap(punchOutOrderRequest.BillToAddressId, punchOutOrderRequest.UserProfile);
            if (map == null)
            {
                return false;
            }

            var shipTo = this.UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultShipTo(map.Customer, punchOutOrderRequest.UserProfileId ?? Guid.Empty, SiteContext.Current.WebsiteDto.Id);
            if (shipTo != null)
            {
                this.SetCustomer(customerOrder, map.Customer, shipTo);
            }

            return shipTo != null;
        }

        /// <summary>
        /// Looks the bill-to up directly by ErpNumber, then the ship-to among its children by
        /// ErpSequence, both compared without regard to case. Example: BillToAddressId "100" and
        /// ShipToAddressId "2" pick the ship-to child of bill-to 100 with sequence 2. If no such
        /// child exists and 100 is itself a ship-to, 100 fills both roles; otherwise the rule
        /// fails.
        /// </summary>
        protected virtual bool MappedBillToAndShipToFromCustomerTable(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var table = this.UnitOfWork.GetRepository<Customer>().GetTable();

            var billTo = table.FirstOrDefault(o => o.ErpNumber.Equals(punchOutOrderRequest.BillToAddressId, StringComparison.OrdinalIgnoreCase) && o.IsBillTo);
            if (billTo == null)
            {
                return false;
            }

            var shipTo = table.FirstOrDefault(o => o.ParentId == billTo.Id && o.ErpSequence.Equals(punchOutOrderRequest.ShipToAddressId, StringComparison.OrdinalIgnoreCase) && o.IsShipTo)
                        ?? (billTo.IsShipTo ? billTo : null);

            if (shipTo != null)
            {
                this.SetCustomer(customerOrder, billTo, shipTo);
            }

            return shipTo != null;
        }

        /// <summary>
        /// Adds the request's user to the chosen customer's UserProfiles when absent, so repeated
        /// orders do not add it twice. The change is stored by a later Save.
        /// </summary>
        protected virtual void AssignUserProfileToCustomer(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            // assign the customer to the punchout user if they don't already have access to it
            if (!customerOrder.Customer.UserProfiles.Contains(punchOutOrderRequest.UserProfile))
            {
                customerOrder.Customer.UserProfiles.Add(punchOutOrderRequest.UserProfile);
            }
        }

        /// <summary>
        /// A blank address id returns null without a query. Otherwise the entry must match both the
        /// user's id and the exact AddressId, and Customer is expanded because every caller reads
        /// map.Customer.
        /// </summary>
        protected virtual PunchOutCustomerUserProfileMap GetCustomerUserProfileMap(string addressId, UserProfile userProfile)
        {
            if (addressId.IsBlank())
            {
                return null;
            }

            return this.UnitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable()
                .Expand(p => p.Customer)
                .FirstOrDefault(o => o.UserProfileId == userProfile.Id && o.AddressId == addressId);
        }

        /// <summary>
        /// Succeeds when any punchout session references this order's id; it sets no bill-to or
        /// ship-to.
        /// </summary>
        protected virtual bool MappedFromPunchOutSession(CustomerOrder customerOrder)
        {
            return this.UnitOfWork.GetRepository<PunchOutSession>().GetTable().FirstOrDefault(pos => pos.CustomerOrderId == customerOrder.Id) != null;
        }

        protected virtual bool MappedFromDefault(CustomerOrder customerOrder)
        {
            return !this.MappedFromPunchOutSession(customerOrder);
        }

        /// <summary>
        /// Bill-to is set before ship-to through the cart pipeline, and VerifyResults is applied to
        /// each result. The ship via is then looked up by the bill-to's ShipCode; with no match,
        /// ShipVia becomes null while ShipViaId keeps its previous value.
        /// </summary>
        protected virtual void SetCustomer(CustomerOrder customerOrder, Customer billTo, Customer shipTo)
        {
            PipelineHelper.VerifyResults(this.CartPipeline.SetBillTo(new Jalnotec.Cart.Services.Pipelines.Parameters.SetBillToParameter { Cart = customerOrder, BillTo = billTo }));
            PipelineHelper.VerifyResults(this.CartPipeline.SetShipTo(new Jalnotec.Cart.Services.Pipelines.Parameters.SetShipToParameter { Cart = customerOrder, ShipTo = shipTo }));

            customerOrder.ShipVia = this.UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == billTo.ShipCode);
            if (customerOrder.ShipVia != null)
            {
                customerOrder.ShipViaId = customerOrder.ShipVia.Id;
            }
        }

        /// <summary>
        /// Builds one order line from a request line. The product is resolved and the unit of
        /// measure validated, then not-on-file details and the price are filled in before the line
        /// is added, so it enters the cart already priced. Finally the request line is linked to
        /// the new order line. result.Product is used without a null check, so FindProduct must
        /// return a product.
        /// </summary>
        protected virtual void ProcessOrderRequestLine(CustomerOrder customerOrder, PunchOutOrderRequestItemOut requestLine)
        {
            var orderLine = this.CustomerOrderFactory.CreateOrderLine(requestLine);

            var result = this.ProductFinder.FindProduct(customerOrder, requestLine);
            this.OrderLineUtilities.SetProduct(orderLine, result.Product);
            orderLine.ProductId = result.Product.Id;
            orderLine.UnitOfMeasure = this.PunchOutOrderRequestDataValidator.ValidateUnitOfMeasure(requestLine, orderLine, result);

            // Runs before pricing, which also treats the not-on-file product specially.
            this.ProcessProductNotFound(orderLine, requestLine);
            this.ProcessOrderRequestLinePrice(customerOrder, orderLine, requestLine);

            var parameter = new Jalnotec.Cart.Services.Pipelines.Parameters.AddCartLineParameter() { Cart = customerOrder, CartLine = orderLine, };

            // VerifyResults is applied to the AddCartLine result, as with the bill-to and ship-to
            // steps.
            PipelineHelper.VerifyResults(this.CartPipeline.AddCartLine(parameter));

            // Line validation runs after the add, so it sees the line as it sits in the cart.
            this.PunchOutOrderRequestDataValidator.Validate(requestLine, orderLine, result);

            requestLine.OrderLine = orderLine;
        }

        /// <summary>
        /// Applies only to lines whose product ErpNumber equals the NotOnFileProductName setting.
        /// It collects the request's identifying details as "Label: value" entries, one per line,
        /// skipping empty ones, and replaces the line's Notes and Description. Example:
        /// SupplierPartId "A1" and UPC "123" give "SupplierPartId: A1", a newline, then "UPC: 123".
        /// </summary>
        protected virtual void ProcessProductNotFound(OrderLine orderLine, PunchOutOrderRequestItemOut requestLine)
        {
            if (orderLine.Product.ErpNumber != this.PunchoutSettings.NotOnFileProductName)
            {
                return;
            }

            // The accumulator starts empty, so each block adds a newline only when an earlier
            // label was already written.
            var notesProgress = string.Empty;
            if (!string.IsNullOrEmpty(requestLine.SupplierPartId))
            {
                notesProgress =
                    (!string.IsNullOrEmpty(notesProgress)
                         ? notesProgress + Environment.NewLine
                         : string.Empty) + "SupplierPartId: " + requestLine.SupplierPartId;
            }

            if (!string.IsNullOrEmpty(requestLine.ManufacturerPartId))
            {
                notesProgress =
                    (!string.IsNullOrEmpty(notesProgress)
                         ? notesProgress + Environment.NewLine
                         : string.Empty) + "ManufacturerPartId: " + requestLine.ManufacturerPartId;
            }

            if (!string.IsNullOrEmpty(requestLine.ManufacturerName))
            {
                notesProgress =
                    (!string.IsNullOrEmpty(notesProgress)
                         ? notesProgress + Environment.NewLine
                         : string.Empty) + "ManufacturerName: " + requestLine.ManufacturerName;
            }

            // The first extrinsic named "BuyerId", matched without regard to case, is used; a
            // missing or empty value adds nothing.
            var buyerProvidedIdExtrinsic = requestLine.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(buyerProvidedIdExtrinsic?.Value))
            {
                notesProgress =
                    (!string.IsNullOrEmpty(notesProgress)
                         ? notesProgress + Environment.NewLine
                         : string.Empty) + "BuyerId: " + buyerProvidedIdExtrinsic.Value;
            }

            var UPCProvidedExtrinsic = requestLine.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(UPCProvidedExtrinsic?.Value))
            {
                notesProgress =
                    (!string.IsNullOrEmpty(notesProgress)
                         ? notesProgress + Environment.NewLine
                         : string.Empty) + "UPC: " + UPCProvidedExtrinsic.Value;
            }

            orderLine.Notes = notesProgress;
            orderLine.Description = requestLine.Description;
        }

        /// <summary>
        /// The request's UnitPrice must parse in the current culture, or an ArgumentException is
        /// thrown. When the buyer's prices are accepted, or the product is the not-on-file product,
        /// that price becomes the regular and net unit price. Otherwise the pricing pipeline sets
        /// the prices and the buyer's price is only recorded when it differs.
        /// </summary>
        protected virtual void ProcessOrderRequestLinePrice(CustomerOrder customerOrder, OrderLine orderLine, PunchOutOrderRequestItemOut requestLine)
        {
            decimal requestUnitPrice;
            if (!decimal.TryParse(requestLine.UnitPrice, out requestUnitPrice))
            {
                throw new ArgumentException($"Order line unit price is not in a valid decimal format. Unit price: {requestLine.UnitPrice}");
            }

            var notOnFileProductName = this.PunchoutSettings.NotOnFileProductName;
            // The not-on-file product is always priced at the buyer's price, whatever the
            // accept-price setting says.
            if (this.OrderRequestLineAcceptPriceProvided(customerOrder) || orderLine.Product.ErpNumber == notOnFileProductName)
            {
                // The list price still comes from the product. Example: unit price "2.5" with
                // QtyOrdered 4 gives totals of 10 after currency rounding.
                orderLine.UnitListPrice = orderLine.Product.BasicListPrice;
                orderLine.UnitRegularPrice = requestUnitPrice;
                orderLine.UnitNetPrice = requestUnitPrice;
                orderLine.TotalRegularPrice = NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered); 
                orderLine.TotalNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
                return;
            }

            var warehouseName = this.GetDefaultWarehouseNameForCustomerOrder(customerOrder);
            // A single pricing request keyed by a fresh Guid is sent for the line's product,
            // quantity, unit of measure, bill-to, ship-to, warehouse and currency.
            var productPricingResult = this.PricingPipeline.GetProductPricing(new GetProductPricingParameter(true)
            {
                PricingServiceParameters = new Dictionary<Guid, Core.Interfaces.Plugins.Pricing.PricingServiceParameter>
                {
                    {
                        Guid.NewGuid(),
                        new Core.Interfaces.Plugins.Pricing.PricingServiceParameter(orderLine.Product.Id)
                        {
                            BillToId = customerOrder.Customer.Id,
                            ShipToId = customerOrder.ShipTo.Id,
                            Product = orderLine.Product,
                            Warehouse = warehouseName,
                            CurrencyCode = customerOrder.Currency.CurrencyCode,
                            QtyOrdered = orderLine.QtyOrdered,
                            UnitOfMeasure = orderLine.UnitOfMeasure
                        }
                    }
                }
            });

            PipelineHelper.VerifyResults(productPricingResult);

            // Exactly one entry was requested, so First() reads its result.
            var productPriceDto = productPricingResult.ProductPriceDtos.First().Value;
            // A positive buyer price that differs from the pipeline's regular price is kept as the
            // "Unit Price Submitted" property. It is written in the invariant culture, so 12.5 is
            // stored as "12.5" on any server culture. Zero or negative prices are not recorded.
            if (productPriceDto.UnitRegularPrice != requestUnitPrice && requestUnitPrice > 0)
            {
                orderLine.SetProperty("Unit Price Submitted", requestUnitPrice.ToString(CultureInfo.InvariantCulture));
            }

            orderLine.UnitListPrice = productPriceDto.UnitListPrice;
            orderLine.UnitRegularPrice = productPriceDto.UnitRegularPrice;
            // Net equals regular here, and the totals below are computed from these unit prices
            // times QtyOrdered.
            orderLine.UnitNetPrice = orderLine.UnitRegularPrice;
            orderLine.TotalRegularPrice = NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);
            orderLine.TotalNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
        }

        /// <summary>
        /// Starts from PunchoutSettings.DefaultAcceptPriceProvided and lets the initiating user's
        /// "Punchout_AcceptPriceProvided" property override it when its value is "true" or "false"
        /// in any case. Any other value is ignored. Example: default false with the property "TRUE"
        /// gives true; the property "yes" keeps false. The same answer decides both line pricing
        /// and whether shipping and taxes are calculated.
        /// </summary>
        protected virtual bool OrderRequestLineAcceptPriceProvided(CustomerOrder customerOrder)
        {
            var acceptPriceProvided = this.PunchoutSettings.DefaultAcceptPriceProvided;
            var customProperty = customerOrder.InitiatedByUserProfile.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase("Punchout_AcceptPriceProvided"));
            if (customProperty != null)
            {
                if ((customProperty.Value).Equals("true", StringComparison.OrdinalIgnoreCase)
                    || (customProperty.Value).Equals("false", StringComparison.OrdinalIgnoreCase))
                {
                    acceptPriceProvided = customProperty.Value.Equals("true", StringComparison.OrdinalIgnoreCase);
                }
            }

            return acceptPriceProvided;
        }
    }
}
