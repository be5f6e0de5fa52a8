/*
 * Checks the sender identity, from identity and secret word of a parsed profile transaction
 * request through the PunchOut pipeline. Only a successful result lets the chain continue. Any
 * other result code ends it with RequestProcessFailed and the pipeline's message.
 */
namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Results;

    [DependencyName("ValidateCredentials")]
    public sealed class ValidateCredentials : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        /// <summary>
        /// Order 700 is below the 800 of this folder's CreateResponse, which builds the reply.
        /// </summary>
        public override int Order => 700;

        private IPunchOutPipeline punchOutPipeline;

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            // The three values are copied from the request already parsed onto result, not from
            // the parameter.
            var validateCredentialsParameter = new ValidateCredentialsParameter()
            {
                SenderIdentity = result.PunchOutProfileTransactionRequest.SenderIdentity,
                FromIdentity = result.PunchOutProfileTransactionRequest.FromIdentity,
                SecretWord = result.PunchOutProfileTransactionRequest.SecretWord
            };

            // The pipeline does the actual check, and this handler only acts on the result code it
            // returns.
            var validateCredentialsResult = this.punchOutPipeline.ValidateCredentials(validateCredentialsParameter);

            if (validateCredentialsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequestProcessFailed, validateCredentialsResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
