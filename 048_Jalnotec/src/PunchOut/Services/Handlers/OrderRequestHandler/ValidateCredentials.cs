/*
 * Resolves which user profile an order request belongs to. The sender identity, from identity and
 * secret word already stored on the order request are passed to the pipeline's credential check. A
 * failed check, or a check that returns no profile, ends the chain with InvalidData; the second
 * message names both identities. On success the profile and its Id are written onto the order
 * request before the next handler runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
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

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // All three values are read from result.PunchOutOrderRequest, so it must already be
            // set on the result.
            ValidateCredentialsParameter validateCredentialsParameter = new ValidateCredentialsParameter
            {
                SenderIdentity = result.PunchOutOrderRequest.SenderIdentity,
                FromIdentity = result.PunchOutOrderRequest.FromIdentity,
                SecretWord = result.PunchOutOrderRequest.SecretWord
            };

            ValidateCredentialsResult validateCredentialsResult = punchOutPipeline.ValidateCredentials(validateCredentialsParameter);
            if (validateCredentialsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData, validateCredentialsResult.Message);
            }

            // A successful check can still return no profile, so this case is tested separately;
            // its message includes both identity names but not the secret word.
            if (validateCredentialsResult.UserProfile == null)
            {
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData, $"Unable to resolve UserProfile. Sender UserName: {result.PunchOutOrderRequest.SenderIdentity}. From UserName: {result.PunchOutOrderRequest.FromIdentity}.");
            }

            result.PunchOutOrderRequest.UserProfile = validateCredentialsResult.UserProfile;
            result.PunchOutOrderRequest.UserProfileId = validateCredentialsResult.UserProfile.Id;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
