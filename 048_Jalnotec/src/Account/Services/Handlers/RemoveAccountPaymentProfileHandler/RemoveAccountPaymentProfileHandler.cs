/*
 * Removes an account payment profile in two steps that share the result. The first loads the
 * profile by id through IAccountPaymentProfileService and, if that lookup fails, stops the chain
 * with the service's sub-code and message. The second deletes the loaded UserPaymentProfile
 * through the unit of work's repository.
 */
namespace Jalnotec.Account.Services.Handlers.RemoveAccountPaymentProfileHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("GetPaymentProfile")]
    public sealed class GetPaymentProfile : HandlerBase<RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult>
    {
        private IAccountPaymentProfileService _accountPaymentProfileService;

        public GetPaymentProfile(IAccountPaymentProfileService accountPaymentProfileService)
        {
            this._accountPaymentProfileService = accountPaymentProfileService;
        }

        public override int Order
        {
            get
            {
                // Kept below RemovePaymentProfile's 600 so that UserPaymentProfile is set before
                // the delete reads it.
                return 500;
            }
        }

        public override RemoveAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, RemoveAccountPaymentProfileParameter parameter, RemoveAccountPaymentProfileResult result)
        {
            var getResult = this._accountPaymentProfileService.GetAccountPaymentProfile(new GetAccountPaymentProfileParameter { AccountPaymentProfileId = parameter.AccountPaymentProfileId });
            if (getResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getResult.SubCode, getResult.Message);
            }

            // The result is the only thing that carries the profile from this handler to
            // RemovePaymentProfile.
            result.UserPaymentProfile = getResult.UserPaymentProfile;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RemovePaymentProfile")]
    public sealed class RemovePaymentProfile : HandlerBase<RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override RemoveAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, RemoveAccountPaymentProfileParameter parameter, RemoveAccountPaymentProfileResult result)
        {
            // Relies on GetPaymentProfile having filled UserPaymentProfile; a failed lookup ends
            // the chain before this line runs.
            unitOfWork.GetRepository<UserPaymentProfile>().Delete(result.UserPaymentProfile);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
