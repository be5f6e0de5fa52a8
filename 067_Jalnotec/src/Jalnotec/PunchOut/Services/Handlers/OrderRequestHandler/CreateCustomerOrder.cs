/*
 * Turns a stored punch-out order request into a customer order. Execute passes
 * result.PunchOutSession, set by GetPunchOutSession, and result.PunchOutOrderRequest, set by
 * CreatePunchOutOrderRequest, to the pipeline's CreateOrderRequestCustomerOrder. On success the
 * unit of work is saved, the order is linked to the request, and an Info message with the order
 * number is added. On a failed result or any exception, the transaction is rolled back, the unit
 * of work is cleared, a new transaction is begun, the request is reloaded and a Fatal message is
 * recorded. Control continues either way, and CreateResponse reads ErrorMessage to build its
 * status.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;
using System;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("CreateCustomerOrder")]
    public sealed class CreateCustomerOrder : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 900; }
        }

        public CreateCustomerOrder(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            var createOrderRequestCustomerOrderParameter = new CreateOrderRequestCustomerOrderParameter
                                                           {
                                                               PunchOutSession = result.PunchOutSession
                                                               , PunchOutOrderRequest = result.PunchOutOrderRequest
                                                           };
            // The try also covers HandleSuccessResponse, so an exception from Save is sent down
            // the same fatal path as a pipeline failure.
            try
            {
                var createOrderRequestCustomerOrderResult = punchOutPipeline.CreateOrderRequestCustomerOrder(createOrderRequestCustomerOrderParameter);

                if (createOrderRequestCustomerOrderResult.ResultCode != ResultCode.Success)
                {
                    HandleFatalResponse(unitOfWork, result, createOrderRequestCustomerOrderResult.Message);
                }
                else
                {
                    HandleSuccessResponse(unitOfWork, result, createOrderRequestCustomerOrderResult.CustomerOrder);
                }
            }
            catch (Exception exception)
            {
                HandleFatalResponse(unitOfWork, result, exception.GetFullErrorMessage());
            }

            // Failures do not stop the chain with a service error; they travel in
            // result.ErrorMessage and the request's Fatal message.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Save runs before the order is linked and the Info message is added, so those two changes
        /// are not part of this save.
        /// </summary>
        private static void HandleSuccessResponse(IUnitOfWork unitOfWork, OrderRequestResult result, CustomerOrder customerOrder)
        {
            unitOfWork.Save();

            result.PunchOutOrderRequest.CustomerOrder = customerOrder;

            result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                                                                         {
                                                                             PunchOutOrderRequest = result.PunchOutOrderRequest
                                                                             , ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString()
                                                                             , Message = $"Successfully processed order request. Web Order Number: {result.PunchOutOrderRequest.CustomerOrder.OrderNumber}."
                                                                         });
        }

        private static void HandleFatalResponse(IUnitOfWork unitOfWork, OrderRequestResult result, string errorMessage)
        {
            // Discards this transaction's uncommitted work, such as a partly built customer order.
            // Clearing the unit of work and beginning a new transaction lets the Fatal message
            // still be written.
            unitOfWork.RollbackTransaction();
            unitOfWork.Clear(true);
            unitOfWork.BeginTransaction();

            result.ErrorMessage = errorMessage;
            // The request was committed by CreatePunchOutOrderRequest, so it survives the
            // rollback. It is reloaded by Id because the earlier in-memory instance belonged to
            // the cleared state.
            result.PunchOutOrderRequest = unitOfWork.GetRepository<PunchOutOrderRequest>().Get(result.PunchOutOrderRequest.Id);
            result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                                                                         {
                                                                             PunchOutOrderRequest = result.PunchOutOrderRequest
                                                                             , ValidationMessageType = PunchOutOrderRequestMessageType.Fatal.ToString()
                                                                             , Message = errorMessage
                                                                         });
        }
    }
}
