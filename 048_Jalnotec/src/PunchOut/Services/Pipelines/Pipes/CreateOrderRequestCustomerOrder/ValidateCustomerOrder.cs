/*
 * Final check on the punch-out customer order before the unit of work is saved. A blank customer
 * PO, a missing punch-out session, mixed currencies, or no line in the order's currency each add
 * an Info message and let the order through. A missing ship via, or any required field that is
 * null, adds an Error message and returns an InvalidArgument result without saving. Only when all
 * checks pass does it call unitOfWork.Save().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    public sealed class ValidateCustomerOrder : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly PunchoutSettings _punchoutSettings;
        public ValidateCustomerOrder(PunchoutSettings punchoutSettings)
        {
            _punchoutSettings = punchoutSettings;
        }

        /// <summary>
        /// The highest Order shown, so the save below comes after the custom properties and order
        /// lines are populated.
        /// </summary>
        public int Order => 900;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            if (result.CustomerOrder.CustomerPO.IsBlank())
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Customer PO number is not set."
                });
            }

            if (parameter.PunchOutOrderRequest.PunchOutSession == null)
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Customer order was placed directly versus being created in the Commerce application."
                });
            }

            // Null currencies count as a distinct value, so one line with "USD" and one with no
            // currency is enough to log this.
            if (parameter.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.Select(i => i.UnitPriceCurrency).Distinct().Count() > 1)
            {
                // Lists every line, not only the differing ones, for example "Line
                // Number:1:USD,Line Number:2:EUR," with a trailing comma.
                var message = $"Found more than 1 currency in request: {parameter.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.Aggregate(string.Empty, (current, punchOutOrderRequestItemOut) => current + $"Line Number:{punchOutOrderRequestItemOut.LineNumber}:{punchOutOrderRequestItemOut.UnitPriceCurrency},")}";
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = message
                });
            }

            // All() is true for an empty list, so a request with no item-outs also logs this
            // message.
            if (parameter.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.All(l => l.UnitPriceCurrency != result.CustomerOrder.Currency.CurrencyCode))
            {
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Replacing order line currencies with the customer order currency."
                });
            }

            // Either the loaded ShipVia entity or its ShipViaId key is enough. The order fails
            // only when both are null.
            if (result.CustomerOrder.ShipVia == null)
            {
                if (result.CustomerOrder.ShipViaId == null)
                {
                    parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Error.ToString(),
                        Message = "Ship via is not set."
                    });
                    
                    return PipelineHelper.CreateErrorPipelineResult<CreateOrderRequestCustomerOrderResult>(result, SubCode.InvalidArgument, "Ship via is not set.");
                }
            }

            // Names come back in the order they are listed in OrderRequiredFields.
            var invalidFields = GetInvalidFields(result.CustomerOrder);
            if (invalidFields.Any())
            {
                var message = $"The following customer order properties were either not found or were not properly set: ";
                message += string.Join(",", invalidFields) + ".";
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Error.ToString(),
                    Message = message
                });

                return PipelineHelper.CreateErrorPipelineResult<CreateOrderRequestCustomerOrderResult>(result, SubCode.InvalidArgument, message);
            }

            // Reached only when every check above passed, so a failed order is never saved by this
            // pipe.
            unitOfWork.Save();
            return result;
        }

        /// <summary>
        /// Returns the names in PunchoutSettings.OrderRequiredFields that have no value on the
        /// order. Each name is trimmed and first looked up as a public instance property of
        /// CustomerOrder, ignoring case, and the field fails if its value is null. If no such
        /// property exists, the name is looked up among the order's custom properties and fails
        /// when missing or null. For example, "CustomerPO, CostCenter" checks the CustomerPO
        /// property and then a CostCenter custom property. A value-type property is boxed to a
        /// non-null object, and an empty string is not null, so neither is ever reported.
        /// </summary>
        private ICollection<string> GetInvalidFields(CustomerOrder customerOrder)
        {
            var list = new List<string>();
            string[] orderRequiredFieldArray = _punchoutSettings.OrderRequiredFields.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);

            for (var i = 0; i < orderRequiredFieldArray.Length; i++)
            {
                // Unlike PopulateCustomProperties, this trims each name, so spaces around commas
                // are ignored here.
                var requiredField = orderRequiredFieldArray[i].Trim();

                var propertyInfo = typeof(CustomerOrder).GetProperty(requiredField, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (propertyInfo != null)
                {
                    var value = propertyInfo.GetValue(customerOrder);
                    if (value == null)
                    {
                        list.Add(requiredField);
                    }
                }
                else
                {
                    var customProperty = customerOrder.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(requiredField));
                    if (customProperty == null || customProperty.Value == null)
                    {
                        list.Add(requiredField);
                    }
                }
            }

            return list;
        }
    }
}
