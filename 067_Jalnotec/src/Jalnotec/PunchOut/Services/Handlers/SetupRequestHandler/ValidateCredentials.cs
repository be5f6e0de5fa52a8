/*
 * Authenticates the setup request by sending the session's sender identity, from identity and
 * secret word to IPunchOutPipeline.ValidateCredentials. It attaches the returned UserProfile to
 * result.PunchOutSession for the later order, repunch and response handlers. ProfileOnly sessions
 * are refused before any credential check. The chain stops with an error result when the pipeline
 * fails or returns no profile. It needs the session built by CreatePunchOutSession at Order 700.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using System;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(ValidateCredentials))]
    public sealed class ValidateCredentials : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 800; }
        }

        public ValidateCredentials(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter,
            SetupRequestResult result)
        {
            // Mode names are compared without case, so "profileonly" is refused too.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.ProfileOnly.ToString(),
                StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception,
                    "PunchOut Setup Request Operation is invalid.");
            }

            var validateCredentialsParameter = new ValidateCredentialsParameter
            {
                SenderIdentity = result.PunchOutSession.SenderIdentity,
                FromIdentity = result.PunchOutSession.FromIdentity,
                SecretWord = result.PunchOutSession.SecretWord
            };

            var validateCredentialsResult = this.punchOutPipeline.ValidateCredentials(validateCredentialsParameter);
            if (validateCredentialsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, validateCredentialsResult.Message);
            }

            // Success alone is not enough. A null profile means no user could be resolved, and the
            // message lists both identities that were tried.
            if (validateCredentialsResult.UserProfile == null)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, $"Unable to resolve UserProfile. Sender UserName: {result.PunchOutSession.SenderIdentity}. From UserName: {result.PunchOutSession.FromIdentity}.");
            }

            // UpdateExistingPunchOutSession compares this profile's Id with the owner of a stored
            // session.
            result.PunchOutSession.UserProfile = validateCredentialsResult.UserProfile;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
