/*
 * Resolves the bill-to and ship-to customers for the session through the punch-out pipeline's
 * GetSetupRequestCustomer call and attaches them to the order created at order 200. A failed call,
 * or a missing bill-to or ship-to, turns the result into an error with a message. On success, the
 * bill-to's currency overrides the website default when it is set.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateSetupRequestCustomerOrder
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateBillToAndShipTo : IPipe<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public PopulateBillToAndShipTo(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public int Order => 300;

        public CreateSetupRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateSetupRequestCustomerOrderParameter parameter, CreateSetupRequestCustomerOrderResult result)
        {
            var getSetupRequestCustomerParameter = new GetSetupRequestCustomerParameter { PunchOutSession = parameter.PunchOutSession };
            var getSetupRequestCustomerResult = this.punchOutPipeline.GetSetupRequestCustomer(getSetupRequestCustomerParameter);
            // The sub-pipeline's own message is passed through, so the caller sees why the
            // customer lookup failed.
            if (getSetupRequestCustomerResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateSetupRequestCustomerOrderResult>(result, Core.Services.SubCode.Exception, getSetupRequestCustomerResult.Message);
            }

            // Both are required. PopulateShipVia reads Customer.ShipCode, and pricing reads the
            // Customer and ShipTo ids.
            if (getSetupRequestCustomerResult.BillTo == null || getSetupRequestCustomerResult.ShipTo == null)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateSetupRequestCustomerOrderResult>(result, Core.Services.SubCode.Exception, "Unable to resolve billto and shipto customer.");
            }

            result.CustomerOrder.Customer = getSetupRequestCustomerResult.BillTo;
            result.CustomerOrder.CustomerId = getSetupRequestCustomerResult.BillTo.Id;
            // A null CurrencyId keeps the default chosen at creation. For example, a bill-to with
            // no currency leaves the website default currency on the order.
            if (getSetupRequestCustomerResult.BillTo.CurrencyId != null)
            {
                result.CustomerOrder.CurrencyId = getSetupRequestCustomerResult.BillTo.CurrencyId;
            }

            result.CustomerOrder.ShipTo = getSetupRequestCustomerResult.ShipTo;
            result.CustomerOrder.ShipToId = getSetupRequestCustomerResult.ShipTo.Id;
            return result;
        }
    }
}
