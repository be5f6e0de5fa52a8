/*
 * Builds a new customer order for a punch-out setup request and inserts it. The order is placed
 * and initiated by the session's user profile, belongs to the current website and uses that
 * website's default currency. It runs at order 200. The bill-to/ship-to pipe (300) and the
 * ship-via pipe (400) then fill in the same order through result.CustomerOrder.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateSetupRequestCustomerOrder
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class CreateCustomerOrder : IPipe<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>
    {
        public int Order => 200;

        public CreateSetupRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateSetupRequestCustomerOrderParameter parameter, CreateSetupRequestCustomerOrderResult result)
        {
            // The website comes from SiteContext, so a current site must exist. The default
            // currency is looked up for that website and may be replaced later by the bill-to's
            // own currency.
            var website = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
            var currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(website.Id);

            // OrderNumber is a fresh GUID string, so each setup request gets a distinct number.
            // Status is the literal PunchOut.
            result.CustomerOrder = new()
            {
                PlacedByUserProfile = parameter.PunchOutSession.UserProfile,
                PlacedByUserProfileId = parameter.PunchOutSession.UserProfile.Id,
                PlacedByUserName = parameter.PunchOutSession.UserProfile.UserName,
                InitiatedByUserProfile = parameter.PunchOutSession.UserProfile,
                InitiatedByUserProfileId = parameter.PunchOutSession.UserProfile.Id,
                Website = website,
                WebsiteId = website.Id,
                OrderNumber = System.Guid.NewGuid().ToString(),
                Status = "PunchOut",
                CurrencyId = currency.Id,
                ConversionRate = 1,
            };

            // Later pipes keep changing this same instance after it has been handed to the
            // repository.
            unitOfWork.GetRepository<CustomerOrder>().Insert(result.CustomerOrder);

            return result;
        }
    }
}
