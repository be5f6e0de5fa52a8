/*
 * Checks a punchout order request and its line items against the customer order and order lines
 * built from it, recording outcomes through the message logger at Info, Error or Fatal level. The
 * header Validate runs five checks in a fixed order; the ship via and required field checks log a
 * Fatal message and throw ArgumentException, while the others only log. The line Validate runs
 * price, active, restriction and currency checks, which only log, and then calls UnitOfWork.Save.
 * ValidateUnitOfMeasure returns the unit of measure a line should use, substituting a synonym when
 * the requested one is unknown for the product.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    using Jalnotec.Punchout.HttpHandlers.Interfaces;

    public class PunchOutOrderRequestDataValidator : IPunchOutOrderRequestDataValidator, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IPunchOutUomSynonymProvider SynonymProvider;

        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        public PunchOutOrderRequestDataValidator(IArgumentContract argumentContract, IUnitOfWork unitOfWork, IPunchOutUomSynonymProvider synonymProvider, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork")
                .AssertNotNull(synonymProvider, "synonymProvider");

            this.UnitOfWork = unitOfWork;
            this.SynonymProvider = synonymProvider;
            this.PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
        }

        public virtual void Validate(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // Because ValidateShipVia throws, a missing ship via stops the run before required
            // fields are checked, and messages already logged by earlier checks are not undone
            // here.
            this.ValidatePo(punchOutOrderRequest, customerOrder);
            this.ValidateDirectOrder(punchOutOrderRequest, customerOrder);
            this.ValidateCurrency(punchOutOrderRequest, customerOrder);
            this.ValidateShipVia(punchOutOrderRequest, customerOrder);
            this.ValidateRequiredFields(punchOutOrderRequest, customerOrder);
        }

        public virtual void Validate(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
        {
            this.ValidateProductPrice(punchOutOrderRequestItemOut, orderLine, productFinderResult);
            this.ValidateActiveProduct(punchOutOrderRequestItemOut, orderLine, productFinderResult);
            this.ValidateProductRestriction(punchOutOrderRequestItemOut, orderLine, productFinderResult);
            this.ValidateCurrency(punchOutOrderRequestItemOut, orderLine);
            // Save runs once, after all four line checks have logged their messages.
            this.UnitOfWork.Save();
        }

        public virtual string ValidateUnitOfMeasure(Jalnotec.Data.Entities.PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
        {
            // A null or empty unit logs an Error and is returned unchanged, so the caller gets the
            // null or empty value back.
            if (string.IsNullOrEmpty(punchOutOrderRequestItemOut.UnitOfMeasure))
            {
                this.PunchOutOrderRequestMessageLogger
                    .AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Error, "Unit of measure not provided in request.");

                return punchOutOrderRequestItemOut.UnitOfMeasure;
            }

            // Case-insensitive match against the product's base unit or any of its
            // ProductUnitOfMeasures; for example a request "ea" matches a product unit "EA", and
            // "ea" is returned as sent.
            if (punchOutOrderRequestItemOut.UnitOfMeasure.Equals(orderLine.Product.UnitOfMeasure, StringComparison.OrdinalIgnoreCase) || orderLine.Product.ProductUnitOfMeasures.Any(uom => uom.UnitOfMeasure.Equals(punchOutOrderRequestItemOut.UnitOfMeasure, StringComparison.OrdinalIgnoreCase)))
            {
                return punchOutOrderRequestItemOut.UnitOfMeasure;
            }

            // This Error is logged before the synonym lookup, so it stays even when a synonym
            // replaces the unit.
            this.PunchOutOrderRequestMessageLogger
                .AddPunchOutOrderRequestItemOutMessage(
                punchOutOrderRequestItemOut,
                    PunchOutOrderRequestMessageType.Error,
                    $"The provided unit of measure {punchOutOrderRequestItemOut.UnitOfMeasure} does not exist for product {orderLine.Product.ERPNumber}");

            // For example, if the provider maps the requested unit to a synonym such as "EA", the
            // method logs an Info message and returns "EA" instead.
            var syn = this.SynonymProvider.GetUomSynonym(punchOutOrderRequestItemOut.UnitOfMeasure);

            if (syn != null)
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(
                punchOutOrderRequestItemOut, 
                    PunchOutOrderRequestMessageType.Info, 
                    $"The provided unit of measure {punchOutOrderRequestItemOut.UnitOfMeasure} has been replaced with synonym unit of measure {syn}");

                return syn;
            }

            // With no synonym, a second Error is logged and the unmatched requested unit is
            // returned.
            this.PunchOutOrderRequestMessageLogger
                .AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Error, "Order line unit of measure is not set.");

            return punchOutOrderRequestItemOut.UnitOfMeasure;
        }

        protected virtual void ValidateRequiredFields(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            var applicationSettingRepository = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();
            // The setting holds a comma-separated list of names; RemoveEmptyEntries turns "A,,B"
            // into A and B, but entries are not trimmed, so a space becomes part of the name.
            var requiredFields = applicationSettingRepository.GetOrCreateByName<string>("Punchout_OrderRequiredFields")
                .Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            var missingFields = new List<string>();
            foreach (var requiredField in requiredFields)
            {
                // Names are matched to public instance properties of CustomerOrder ignoring case;
                // only a null value counts as missing, so an empty string or a value type property
                // always passes.
                var property = typeof(CustomerOrder).GetProperty(requiredField, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                if (property != null)
                {
                    var value = property.GetValue(customerOrder);
                    if (value == null)
                    {
                        missingFields.Add(requiredField);
                    }
                }
                else
                {
                    // We're dealing with a set of custom order properties
                    var customProperty = customerOrder.CustomerOrderProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(requiredField));
                    // Names with no matching property are looked up among the order's custom
                    // properties by name, ignoring case, and a missing entry or a null Value
                    // counts as missing.
                    if (customProperty == null || customProperty.Value == null)
                    {
                        missingFields.Add(requiredField);
                    }
                }
            }

            // All names are collected before failing, so one Fatal message lists every missing
            // field, for example "PONumber,Notes", and the exception carries the same text.
            if (missingFields.Any())
            {
                var message = $"The following customer order properties were either not found or were not properly set: {string.Join(",", missingFields)}";
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Fatal, message);
                throw new ArgumentException(message);
            }
        }

        protected virtual void ValidatePo(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // A missing PO number is only noted at Info level and does not stop validation.
            if (string.IsNullOrEmpty(customerOrder.CustomerPO))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest, 
                    PunchOutOrderRequestMessageType.Info, 
                    "Customer PO number is not set.");
            }
        }

        protected virtual void ValidateDirectOrder(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // A request with no linked punchout session is noted at Info level only.
            if (punchOutOrderRequest.PunchOutSession == null)
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest, 
                    PunchOutOrderRequestMessageType.Info,
                    "Customer order was placed directly versus being created in the Commerce application.");
            }
        }

        protected virtual void ValidateCurrency(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // Counts distinct currencies across items, with null counted as a value; for example
            // USD, USD and CAD gives 2, and the message lists each line as "Line Number:1:USD,"
            // and so on.
            if (punchOutOrderRequest.PunchOutOrderRequestItemsOut.Select(i => i.UnitPriceCurrency).Distinct().Count() > 1)
            {
                var errorMessage = "Found more than 1 currency in request: "
                                   + punchOutOrderRequest.PunchOutOrderRequestItemsOut.Aggregate(
                                       "",
                                       (current, punchOutOrderRequestItemOut) => current + "Line Number:" + punchOutOrderRequestItemOut.LineNumber + ":" + punchOutOrderRequestItemOut.UnitPriceCurrency + ",");

                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    errorMessage);
            }

            // Logs only when no item uses the order currency; with no items All returns true, so
            // the message is logged. The comparison is exact and untrimmed, unlike the line-level
            // check.
            if (punchOutOrderRequest.PunchOutOrderRequestItemsOut.All(l => l.UnitPriceCurrency != customerOrder.CurrencyCode))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    "Replacing order line currencies with the customer order currency");
            }
        }

        protected virtual void ValidateShipVia(Jalnotec.Data.Entities.PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // A null ship via is logged as Fatal and then thrown as ArgumentException, ending the
            // header checks.
            if (customerOrder.ShipVia == null)
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(
                    punchOutOrderRequest, 
                    PunchOutOrderRequestMessageType.Fatal,
                    "Ship via is not set.");
                throw new ArgumentException("Ship via is required for customer order.");
            }
        }

        protected virtual void ValidateProductPrice(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
        {
            // Only a positive price passes; zero and negative prices both log the same Error.
            if (orderLine.ActualPrice > 0)
            {
                return;
            }

            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Error, "Product price is 0.");
        }

        protected virtual void ValidateActiveProduct(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
        {
            // An inactive product logs an Error, and nothing is thrown.
            if (orderLine.Product.IsActive)
            {
                return;
            }

            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Error, $"Product {orderLine.Product.ERPNumber} is not active.");
        }

        protected virtual void ValidateProductRestriction(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
        {
            // The restriction is checked for the order's customer and ship-to, so
            // orderLine.CustomerOrder must be set, and a restricted product logs an Error.
            if (!RestrictionGroup.IsRestricted(orderLine.Product.Id, orderLine.CustomerOrder.Customer, orderLine.CustomerOrder.ShipTo))
            {
                return;
            }

            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Error, $"Product {orderLine.Product.ERPNumber} is not visible.");
        }

        public virtual void ValidateCurrency(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine)
        {
            // Only the request currency is trimmed and the comparison is case-sensitive; for
            // example "USD " matches "USD" with no message, while "usd" logs an Info message. This
            // method only logs and changes no values.
            if (punchOutOrderRequestItemOut.UnitPriceCurrency.Trim() != orderLine.CustomerOrder.CurrencyCode)
            {
                var message = $"Replacing order line currency {punchOutOrderRequestItemOut.UnitPriceCurrency} with customer order currency {orderLine.CustomerOrder.Currency.CurrencyCode}.";
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Info, message);
            }
        }
    }
}
