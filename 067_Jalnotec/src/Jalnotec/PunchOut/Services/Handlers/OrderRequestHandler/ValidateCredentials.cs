/*
 * Resolves the user behind an order request from the sender identity, from identity and secret
 * word stored on the PunchOutOrderRequest. The pipeline's ValidateCredentials performs the check.
 * A failed result stops the chain with its message, and a successful result without a UserProfile
 * stops it with a message naming both identities. On success, the profile and its Id are written
 * to the request before the next handler runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("ValidateCredentials")]
    public sealed class ValidateCredentials : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 700; }
        }

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // The three values are read from the request built by CreatePunchOutOrderRequest, so
            // that request must already be on the result.
            var authenticateUserParameter = new ValidateCredentialsParameter
                                            {
                                                SenderIdentity = result.PunchOutOrderRequest.SenderIdentity
                                                , FromIdentity = result.PunchOutOrderRequest.FromIdentity
                                                , SecretWord = result.PunchOutOrderRequest.SecretWord
                                            };
            var authenticateUserResult = punchOutPipeline.ValidateCredentials(authenticateUserParameter);

            if (authenticateUserResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure, authenticateUserResult.Message);
            }

            // A success code alone is not enough; a null profile is treated as a failure. The
            // message includes both identities but not the secret word.
            if (authenticateUserResult.UserProfile == null)
            {
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure, $"Unable to resolve UserProfile. Sender UserName: {result.PunchOutOrderRequest.SenderIdentity}. From UserName: {result.PunchOutOrderRequest.FromIdentity}.");
            }

            // Both the navigation property and the Id are set so the two stay in agreement on the
            // request.
            result.PunchOutOrderRequest.UserProfile = authenticateUserResult.UserProfile;
            result.PunchOutOrderRequest.UserProfileId = authenticateUserResult.UserProfile.Id;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
