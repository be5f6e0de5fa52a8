/*
 * Checks the sender's credentials from the parsed profile transaction request through the PunchOut
 * pipeline before any response is built. On success the chain continues; its Order of 700 is below
 * the profile CreateResponse's 800. On failure it returns an error result with the pipeline's
 * message.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    [DependencyName("ValidateCredentials")]
    public sealed class ValidateCredentials : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order => 700;

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            // The sender identity, from identity and secret word are copied from
            // result.PunchOutProfileTransactionRequest, which must already be populated when this
            // handler runs.
            ValidateCredentialsParameter validateCredentialsParameter = new ValidateCredentialsParameter()
            {
                SenderIdentity = result.PunchOutProfileTransactionRequest.SenderIdentity,
                FromIdentity = result.PunchOutProfileTransactionRequest.FromIdentity,
                SecretWord = result.PunchOutProfileTransactionRequest.SecretWord
            };

            ValidateCredentialsResult validateCredentialsResult = this.punchOutPipeline.ValidateCredentials(validateCredentialsParameter);
            if (validateCredentialsResult.ResultCode != ResultCode.Success)
            {
                // Returning here without calling NextHandler skips every later handler, so no
                // profile response XML is produced.
                return this.CreateErrorServiceResult(result, SubCode.CustomError, validateCredentialsResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
