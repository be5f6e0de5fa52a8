/*
 * Second customer-resolution step (Order 200) for a setup request. It takes the session user's
 * default bill-to on the current website, then that bill-to's default ship-to. A missing bill-to
 * or ship-to ends in a validation error naming the website and user name, and in the ship-to case
 * the bill-to number as well.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetSetupRequestCustomer
{
    public sealed class GetCustomerFromDefaultBillTo : IPipe<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>, IMultiInstanceDependency
    {
        public int Order { get; } = 200;

        public GetSetupRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetSetupRequestCustomerParameter parameter, GetSetupRequestCustomerResult result)
        {
            ICustomerRepository repository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            var currentWebsite = SiteContext.Current.WebsiteDto;
            // PunchOutSession.UserProfile must be loaded. The website comes from the ambient site
            // context, not from the parameter.
            var billTo = repository.GetDefaultBillTo(currentWebsite, parameter.PunchOutSession.UserProfile.Id);
            if (billTo == null)
            {
                return result.CreateErrorPipelineResult(Core.Services.SubCode.ValidationError, "Default billto not found. Website: " + currentWebsite.Name + ". UserName: " + parameter.PunchOutSession.UserProfile.UserName + ".");
            }

            // The ship-to is searched under the bill-to just found, so it is tried only once a
            // bill-to exists.
            var shipTo = repository.GetDefaultShipTo(billTo, parameter.PunchOutSession.UserProfile.Id, currentWebsite.Id);
            if (shipTo == null)
            {
                return result.CreateErrorPipelineResult(Core.Services.SubCode.ValidationError, string.Concat("Default shipto not found. Website: " + currentWebsite.Name + ". UserName: " + parameter.PunchOutSession.UserProfile.UserName + ". Billto: ", billTo.CustomerNumber, "."));
            }

            result.BillTo = billTo;
            result.ShipTo = shipTo;
            // BillTo and ShipTo are both assigned before ExitPipeline is set; neither error path
            // assigns them.
            result.ExitPipeline = true;
            return result;
        }
    }
}
