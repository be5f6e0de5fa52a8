/*
 * Handles a repunch. When the new session's mode is neither SetupRequest nor Create, the setup
 * request is reattached to an earlier stored session found through an item's
 * SupplierPartAuxiliaryId. That stored session then takes over the browser post URL, buyer cookie,
 * identities and mode from the newly parsed one. New-session modes pass straight through. The
 * chain ends with an error when there are no item-ins, no item with a non-empty auxiliary id, or
 * no stored session owned by the same user profile. At Order 1100 it runs after the credential
 * (800) and order (900) steps.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(UpdateExistingPunchOutSession))]
    public sealed class UpdateExistingPunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        public override int Order
        {
            get { return 1100; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, 
            SetupRequestResult result)
        {
            if(result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.SetupRequest.ToString(), StringComparison.OrdinalIgnoreCase)
                || result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A count of 0 fails before the search, so the message says which input is missing.
            if (result.PunchOutSession.PunchOutSessionItemIns.Count == 0)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, $"Can not repunch session. Item ins required.");
            }

            // The first item whose id is not an empty string is used, and later items are ignored.
            var supplierPartAuxiliaryItem = result.PunchOutSession.PunchOutSessionItemIns
                .FirstOrDefault(x => x.SupplierPartAuxiliaryId != string.Empty);
            if(supplierPartAuxiliaryItem == null)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, $"Can not repunch session. Item in supplier part auxiliary id required.");
            }

            // The auxiliary id is turned into a Guid and matched against the stored
            // PunchOutSession.Id.
            var punchOutSession = unitOfWork.GetRepository<PunchOutSession>().GetTable().FirstOrDefault(o =>
                o.Id == new Guid(supplierPartAuxiliaryItem.SupplierPartAuxiliaryId));

            // The stored session must belong to the same UserProfile Id that ValidateCredentials
            // resolved. A session owned by a different profile is rejected, and a null on either
            // side also fails.
            if(punchOutSession == null
                || punchOutSession.UserProfile == null
                || result.PunchOutSession.UserProfile == null
                || punchOutSession.UserProfile.Id != result.PunchOutSession.UserProfile.Id)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, $"Can not repunch session. Can not find existing session. Id: {supplierPartAuxiliaryItem.SupplierPartAuxiliaryId}.");
            }

            // From here on, result.PunchOutSetupRequest.PunchOutSession is the stored session.
            // CreateResponse reads it for the start-page id, so the browser is sent to the old
            // session. Fields that are not copied, such as its customer order, stay as stored.
            result.PunchOutSetupRequest.PunchOutSession = punchOutSession;
            punchOutSession.PunchOutSetupRequests.Add(result.PunchOutSetupRequest);

            punchOutSession.BrowserFormPost = result.PunchOutSession.BrowserFormPost;
            punchOutSession.BuyerCookie = result.PunchOutSession.BuyerCookie;
            punchOutSession.ToIdentity = result.PunchOutSession.ToIdentity;
            punchOutSession.FromIdentity = result.PunchOutSession.FromIdentity;
            punchOutSession.PunchOutSessionMode = result.PunchOutSession.PunchOutSessionMode;
            
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
