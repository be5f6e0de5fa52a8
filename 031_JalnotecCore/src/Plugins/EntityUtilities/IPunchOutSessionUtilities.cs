/*
 * Declares helpers on a current PunchOutSession. They update it from a second session that holds
 * new values, and add setup requests, extrinsics, access records and item-in entries. Others
 * remove item-in entries and return whether the order may be modified.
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

        /// <summary>
        /// Returns a bool from the session alone, since no order is passed in.
        /// </summary>
        bool CanModifyOrder(PunchOutSession currentPunchOutSession);
    }
}
