/*
 * Supplies the customer order that the other pipes in this set work on. If the punch-out session
 * already carries an order, that order is reused. Otherwise a new one is built for the requesting
 * user and the current website, and inserted through the unit of work. Both paths then set the
 * status and empty the cart before returning. Every other pipe here dereferences
 * result.CustomerOrder, so this one has to have set it first.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class GetOrCreateCustomerOrder : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    private readonly ICustomerOrderUtilities customerOrderUtilities;

    public GetOrCreateCustomerOrder(ICustomerOrderUtilities customerOrderUtilities)
    {
        this.customerOrderUtilities = customerOrderUtilities;
    }

    /// <summary>
    /// 100 is the lowest Order value in this set of pipes. That fits the fact that the rest all
    /// read the order this pipe sets.
    /// </summary>
    public int Order => 100;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        if (parameter.PunchOutSession?.CustomerOrder != null)
        {
            result.CustomerOrder = parameter.PunchOutSession.CustomerOrder;
        }
        else
        {
            // The website is loaded by the id held in the current site context, so that both the
            // navigation property and WebsiteId can be filled below.
            var website = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
            
            // A new GUID string gives each created order a unique order number, and the conversion
            // rate is fixed at one.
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
                ConversionRate = Decimal.One,
                OrderSource = "Punchout",
            };
            
            unitOfWork.GetRepository<CustomerOrder>().Insert(result.CustomerOrder);
        }
        
        // Both branches meet here, so a reused session order is relabelled and emptied just like a
        // new one.
        result.CustomerOrder.Status = "PunchOutOrderRequest";
        customerOrderUtilities.EmptyCart(result.CustomerOrder);
        
        return result;
    }
}
