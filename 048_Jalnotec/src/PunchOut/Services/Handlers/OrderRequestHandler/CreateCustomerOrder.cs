/*
 * Turns a stored punch-out order request into a customer order through the pipeline, recording the
 * outcome on the request instead of stopping the chain. The session and order request are read
 * from the result, where earlier handlers placed them. A success saves the unit of work, links the
 * order and adds an Info message with its order number; a failure result or any thrown exception
 * rolls back, reloads the request and adds a Fatal message. In every case the next handler still
 * runs.
 */
using System;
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

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("CreateCustomerOrder")]
    public sealed class CreateCustomerOrder : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public CreateCustomerOrder(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 900; }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            CreateOrderRequestCustomerOrderParameter createOrderRequestCustomerOrderParameter = new CreateOrderRequestCustomerOrderParameter
            {
                PunchOutSession = result.PunchOutSession,
                PunchOutOrderRequest = result.PunchOutOrderRequest
            };

            // Exceptions are caught so that a thrown error takes the same fatal path as a failed
            // result, with the full error text as the message.
            try
            {
                CreateOrderRequestCustomerOrderResult createOrderRequestCustomerOrderResult = punchOutPipeline.CreateOrderRequestCustomerOrder(createOrderRequestCustomerOrderParameter);
                if (createOrderRequestCustomerOrderResult.ResultCode != ResultCode.Success)
                {
                    HandleFatalResponse(unitOfWork, result, createOrderRequestCustomerOrderResult.Message);
                }
                else
                {
                    HandleSuccessResponse(unitOfWork, result, createOrderRequestCustomerOrderResult.CustomerOrder);
                }
            }
            catch(Exception ex)
            {
                HandleFatalResponse(unitOfWork, result, ex.GetFullErrorMessage());
            }

            // Reached after success and failure alike; result.ErrorMessage is set only on the
            // fatal path.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static void HandleSuccessResponse(IUnitOfWork unitOfWork, OrderRequestResult result, CustomerOrder customerOrder)
        {
            // Saving first persists the order the pipeline created; the link and Info message
            // added after it are not saved by this method.
            unitOfWork.Save();

            result.PunchOutOrderRequest.CustomerOrder = customerOrder;
            result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = result.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = $"Successfully processed order request. Web Order Number: {result.PunchOutOrderRequest.CustomerOrder.OrderNumber}."
            });
        }

        private static void HandleFatalResponse(IUnitOfWork unitOfWork, OrderRequestResult result, string errorMessage)
        {
            // Rolling back discards what the failed order creation wrote, clearing drops entities
            // the unit of work was tracking, and a fresh transaction is opened for the handlers
            // that follow.
            unitOfWork.RollbackTransaction();
            unitOfWork.Clear(true);
            unitOfWork.BeginTransaction();

            result.ErrorMessage = errorMessage;
            // The request held in the result belonged to the cleared unit of work, so it is loaded
            // again by Id before the Fatal message is attached.
            result.PunchOutOrderRequest = unitOfWork.GetRepository<PunchOutOrderRequest>().Get(result.PunchOutOrderRequest.Id);
            result.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = result.PunchOutOrderRequest,
                ValidationMessageType = PunchOutOrderRequestMessageType.Fatal.ToString(),
                Message = errorMessage
            });
        }
    }
}
