/*
 * Declares operations on a current punch-out session: copying edited values from a second session
 * object onto it, attaching a setup request, extrinsic, access record or incoming item, removing
 * an incoming item, and a yes/no check of whether its order may still change.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IPunchOutSessionUtilities : IDependency
    {
        void UpdateEditPunchOutSession(PunchOutSession currentPunchOutSession, PunchOutSession punchOutSessionValues);

        void AddPunchOutSetupRequest(PunchOutSession currentPunchOutSession, PunchOutSetupRequest setupRequest);

        void AddPunchOutSessionExtrisic(PunchOutSession currentPunchOutSession, PunchOutSessionExtrinsic sessionExtrinsic);

        void AddPunchOutSessionAccess(PunchOutSession currentPunchOutSession, PunchOutSessionAccess punchOutSessionAccess);

        void AddPunchOutSessionItemIn(PunchOutSession currentPunchOutSession, PunchOutSessionItemIn punchOutSessionItemIn);

        void RemovePunchOutSessionItemIn(PunchOutSession currentPunchOutSession, PunchOutSessionItemIn punchOutSessionItemIn);

        bool CanModifyOrder(PunchOutSession currentPunchOutSession);
    }
}
