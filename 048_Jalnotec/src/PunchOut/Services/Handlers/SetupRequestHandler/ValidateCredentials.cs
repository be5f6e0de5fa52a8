/*
 * Checks the credentials in a new setup request and finds the user profile they belong to, then
 * stores that profile on the session. A session with an Unknown mode is refused first. A pipeline
 * failure returns its message, and a success with no profile gets its own error naming both
 * identities. At Order 800 it reads the session built by CreatePunchOutSession (700).
 */
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("ValidateCredentials")]
    public sealed class ValidateCredentials : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 800; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // The mode comes from the parsed XML; Unknown means the operation in the request could
            // not be read, so credentials are not checked at all.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Unknown.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, "PunchOut Setup Request Operation is invalid.");
            }

            // Sender identity, From identity and the secret word are the three inputs; the To
            // identity is not part of the check.
            var validateCredentialsParameter = new ValidateCredentialsParameter()
            {
                SenderIdentity = result.PunchOutSession.SenderIdentity,
                FromIdentity = result.PunchOutSession.FromIdentity,
                SecretWord = result.PunchOutSession.SecretWord
            };

            var validateCredentialsResult = punchOutPipeline.ValidateCredentials(validateCredentialsParameter);
            if (validateCredentialsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, validateCredentialsResult.Message);
            }

            // A successful check does not ensure a profile was found, so both cases are tested
            // apart.
            if (validateCredentialsResult.UserProfile == null)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, $"Unable to resolve UserProfile. Sender UserName: {result.PunchOutSession.SenderIdentity}. From UserName: {result.PunchOutSession.FromIdentity}.");
            }

            // Handlers at higher Orders rely on this profile: UpdateExistingPunchOutSession
            // matches sessions by its Id, and the session-request chain later authenticates by its
            // UserName.
            result.PunchOutSession.UserProfile = validateCredentialsResult.UserProfile;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
