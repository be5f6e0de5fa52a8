/*
 * Loads the payment profile named by parameter.AccountPaymentProfileId through the payment profile
 * service and stores it on the result. UpdatePaymentProfile then edits that profile without a null
 * check. A failed lookup ends the chain with the service's own sub-code and message.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountPaymentProfileHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetPaymentProfile")]
    public sealed class GetPaymentProfile : HandlerBase<UpdateAccountPaymentProfileParameter, UpdateAccountPaymentProfileResult>
    {
        /// <summary>
        /// Source of the payment profile lookup.
        /// </summary>
        private readonly IAccountPaymentProfileService accountPaymentProfileService;

        public GetPaymentProfile(IAccountPaymentProfileService accountPaymentProfileService)
        {
            this.accountPaymentProfileService = accountPaymentProfileService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, UpdateAccountPaymentProfileParameter parameter, UpdateAccountPaymentProfileResult result)
        {
            var paymentProfileResult = this.accountPaymentProfileService.GetAccountPaymentProfile(new GetAccountPaymentProfileParameter { AccountPaymentProfileId = parameter.AccountPaymentProfileId });
            if (paymentProfileResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, paymentProfileResult.SubCode, paymentProfileResult.Message);
            }

            // Stored only after a successful lookup. On failure the next handler is never called,
            // so no later step sees an unset UserPaymentProfile from here.
            result.UserPaymentProfile = paymentProfileResult.UserPaymentProfile;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
