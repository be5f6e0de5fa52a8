/*
 * Supplies the customer order for a punch-out order request. When the punch-out session already
 * carries an order, that order is reused. Otherwise a new order is built for the request's user
 * profile on the current website and inserted through the repository. On both paths the order's
 * status is set and the order is passed to EmptyCart. The order is left on result.CustomerOrder
 * for the later pipes of this pipeline to read.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetOrCreateCustomerOrder : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        /// <summary>
        /// 100 is the lowest of the Order values in these pipes, and every other pipe here reads
        /// result.CustomerOrder, which is only assigned in this step.
        /// </summary>
        public int Order => 100;

        public GetOrCreateCustomerOrder(ICustomerOrderUtilities customerOrderUtilities) => this.customerOrderUtilities = customerOrderUtilities;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // The null-conditional covers two cases: a request with no session, and a session that
            // has no order. Both fall through to creating a new order.
            if (parameter.PunchOutSession?.CustomerOrder != null)
            {
                result.CustomerOrder = parameter.PunchOutSession.CustomerOrder;
            }
            else
            {
                var website = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);

                // On this path PunchOutOrderRequest.UserProfile must be non-null, because its Id
                // and UserName are read directly. Each new order gets a fresh GUID string as its
                // order number and a conversion rate of 1.0.
                result.CustomerOrder = new CustomerOrder
                {
                    PlacedByUserProfile = parameter.PunchOutOrderRequest.UserProfile,
                    PlacedByUserProfileId = parameter.PunchOutOrderRequest.UserProfile.Id,
                    PlacedByUserName = parameter.PunchOutOrderRequest.UserProfile.UserName,
                    InitiatedByUserProfile = parameter.PunchOutOrderRequest.UserProfile,
                    InitiatedByUserProfileId = parameter.PunchOutOrderRequest.UserProfile.Id,
                    Website = website,
                    WebsiteId = website.Id,
                    OrderNumber = Guid.NewGuid().ToString(),
                    ConversionRate = 1.0M,
                    OrderSource = "Punchout",
                };

                unitOfWork.GetRepository<CustomerOrder>().Insert(result.CustomerOrder);
            }

            // This applies to reused and new orders alike, so an order taken from the session is
            // also moved to this status and passed to EmptyCart.
            result.CustomerOrder.Status = "PunchOutOrderRequest";
            this.customerOrderUtilities.EmptyCart(result.CustomerOrder);

            return result;
        }
    }
}
