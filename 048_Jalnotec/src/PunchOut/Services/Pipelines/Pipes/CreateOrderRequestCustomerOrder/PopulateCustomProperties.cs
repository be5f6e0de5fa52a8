/*
 * Copies request-level extrinsics onto the customer order as custom properties, for each field
 * name listed in PunchoutSettings.OrderCustomPropertyFields. A name with no matching extrinsic, or
 * with a blank value, only adds a Warn message and is skipped. Matching names are stored with
 * SetProperty. An Info message is always logged at the end.
 */
using System;
using System.Linq;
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
    public sealed class PopulateCustomProperties : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly PunchoutSettings _punchoutSettings;
        public PopulateCustomProperties(PunchoutSettings punchoutSettings)
        {
            _punchoutSettings = punchoutSettings;
        }

        /// <summary>
        /// Runs before PopulateOrderLines (800) and ValidateCustomerOrder (900), whose
        /// required-field check can look up the custom properties set here.
        /// </summary>
        public int Order => 700;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // Empty entries are dropped, so "CostCenter,,Project" gives two names. Entries are not
            // trimmed, so a space after a comma becomes part of the name being matched.
            string[] customPropertyFieldArray = _punchoutSettings.OrderCustomPropertyFields.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);

            for (var i = 0; i < customPropertyFieldArray.Length; i++)
            {
                var customPropertyName = customPropertyFieldArray[i];

                // The name match ignores case, and only the first extrinsic with that name is
                // used.
                var punchOutOrderRequestExtrinsic = parameter.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics
                    .FirstOrDefault(o => o.Name.Equals(customPropertyName, System.StringComparison.OrdinalIgnoreCase));

                if (punchOutOrderRequestExtrinsic == null)
                {
                    parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                        Message = $"Custom field {customPropertyName} was not found in request."
                    });
                    continue;
                }
                
                if (punchOutOrderRequestExtrinsic.Value.IsBlank())
                {
                    parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Warn.ToString(),
                        Message = $"Custom field {customPropertyName} was found in request but did not have a value."
                    });
                    continue;
                }

                // The property is stored under the configured spelling of the name, not the
                // spelling used in the request.
                result.CustomerOrder.SetProperty(customPropertyName, punchOutOrderRequestExtrinsic.Value);
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished processing custom properties."
            });
            return result;
        }
    }
}
