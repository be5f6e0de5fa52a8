/*
 * Fetches one payment profile by calling the payment profile collection service with the requested
 * id and custom-property flag. It returns an error when that call fails or finds nothing, and
 * otherwise replaces the result with the first item.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetPaymentProfile))]
    public sealed class GetPaymentProfile : HandlerBase<GetAccountPaymentProfileParameter, GetAccountPaymentProfileResult>
    {
        private readonly IAccountPaymentProfileService accountPaymentProfileService;

        public GetPaymentProfile(IAccountPaymentProfileService accountPaymentProfileService)
        {
            this.accountPaymentProfileService = accountPaymentProfileService;
        }

        public override int Order => 500;

        public override GetAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileParameter parameter, GetAccountPaymentProfileResult result)
        {
            // Only the id and the custom-property flag are forwarded; the collection parameter
            // gets no sort or query text from here.
            var getPaymentProfileCollectionParameter = new GetAccountPaymentProfileCollectionParameter()
            {
                AccountPaymentProfileId = parameter.AccountPaymentProfileId,
                GetCustomProperties = parameter.GetCustomProperties
            };

            var serviceResult = this.accountPaymentProfileService.GetAccountPaymentProfileCollection(getPaymentProfileCollectionParameter);
            if (serviceResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
            }
            
            // Unlike GetAccount, more than one match is not an error. With a null id, nothing here
            // limits the collection to one profile, and First takes whichever profile the call
            // lists first.
            if (!serviceResult.GetAccountPaymentProfileResults.Any())
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserPaymentProfile"));
            }

            // Anything set on the incoming result before this point is not carried over, because
            // the result is replaced outright.
            result = serviceResult.GetAccountPaymentProfileResults.First();

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileResult;
        }
    }
}
