/*
 * Resolves a setup request's bill-to and ship-to from the defaults held for the session's user
 * profile on the current website. Unlike the mapping pipe at Order 100, it never leaves the result
 * unresolved. It either succeeds and sets ExitPipeline or returns an InvalidParameter error
 * result.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetSetupRequestCustomer
{
    public sealed class GetCustomerFromDefaultBillTo : IPipe<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 200;

        /// <inheritdoc />
        public GetSetupRequestCustomerResult Execute(IUnitOfWork unitOfWork, GetSetupRequestCustomerParameter parameter, GetSetupRequestCustomerResult result)
        {
            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            var website = SiteContext.Current.WebsiteDto;
            
            // The bill-to is looked up first because the default ship-to query takes it as input.
            var billTo = customerRepository.GetDefaultBillTo(website, parameter.PunchOutSession.UserProfile.Id);
            if (billTo == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"Default billto not found. Website: {website.Name}. UserName: {parameter.PunchOutSession.UserProfile.UserName}.");
            }

            // Both error messages carry the website name and user name, and this one also adds the
            // bill-to's customer number.
            var shipTo = customerRepository.GetDefaultShipTo(billTo, parameter.PunchOutSession.UserProfile.Id, website.Id);
            if (shipTo == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"Default shipto not found. Website: {website.Name}. UserName: {parameter.PunchOutSession.UserProfile.UserName}. Billto: {billTo.CustomerNumber}.");
            }

            result.BillTo = billTo;
            result.ShipTo = shipTo;
            result.ExitPipeline = true;

            return result;
        }
    }
}
