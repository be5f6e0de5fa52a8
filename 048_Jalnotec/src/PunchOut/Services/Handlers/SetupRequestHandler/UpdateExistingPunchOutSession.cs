/*
 * Handles setup requests that reopen a session instead of creating one. The new session built from
 * the XML is used only to find an existing session through its first item-in. The setup request is
 * moved onto the existing session, and the new session's connection fields are copied across.
 * Create-mode sessions pass through untouched. Each missing piece returns a specific error and
 * stops the chain.
 */
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Data.Entities;
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("UpdateExistingPunchOutSession")]
    public sealed class UpdateExistingPunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        public override int Order
        {
            get { return 1100; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // Create mode is handled by CreateCustomerOrder; only other modes, such as Edit or
            // Inspect, continue below.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A session that is reopened must carry at least one item-in, because the existing
            // session id is read from an item.
            if (result.PunchOutSession.PunchOutSessionItemIns.Count == 0)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, "Can not repunch session. Item ins required.");
            }

            // The first item-in whose auxiliary id is not the empty string is used, and any other
            // items are ignored for the lookup.
            var punchOutSessionItemIn = result.PunchOutSession.PunchOutSessionItemIns.FirstOrDefault(x => x.SupplierPartAuxiliaryId != string.Empty);
            if (punchOutSessionItemIn == null)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, "Can not repunch session. Item in supplier part auxiliary id required.");
            }

            var userProfileId = result.PunchOutSession.UserProfile.Id;
            // The session is matched on both id and user profile, so a user can only reopen a
            // session that belongs to the same user profile.
            var existingPunchOutSession = unitOfWork.GetRepository<PunchOutSession>().GetTable().FirstOrDefault(o => o.Id == new Guid(punchOutSessionItemIn.SupplierPartAuxiliaryId) && o.UserProfile.Id == userProfileId);
            if (existingPunchOutSession == null)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, "Can not repunch session. Can not find existing session. Id: " + punchOutSessionItemIn.SupplierPartAuxiliaryId + ".");
            }

            // Both sides of the link are set, so the response built in CreateResponse reads the
            // existing session's id from the setup request.
            result.PunchOutSetupRequest.PunchOutSession = existingPunchOutSession;
            existingPunchOutSession.PunchOutSetupRequests.Add(result.PunchOutSetupRequest);

            // Browser form post, buyer cookie, identities and mode are overwritten with the new
            // request's values; items and the customer order of the existing session are kept.
            existingPunchOutSession.BrowserFormPost = result.PunchOutSession.BrowserFormPost;
            existingPunchOutSession.BuyerCookie = result.PunchOutSession.BuyerCookie;
            existingPunchOutSession.ToIdentity = result.PunchOutSession.ToIdentity;
            existingPunchOutSession.FromIdentity = result.PunchOutSession.FromIdentity;
            existingPunchOutSession.PunchOutSessionMode = result.PunchOutSession.PunchOutSessionMode;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
