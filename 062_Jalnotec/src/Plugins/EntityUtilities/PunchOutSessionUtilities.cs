using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.EntityUtilities
{
    /// <summary>
    /// Links setup requests, extrinsics, access records and item ins to a punch out session and
    /// decides whether its mode allows order changes.
    /// </summary>
    public class PunchOutSessionUtilities : EntityUtilities<PunchOutSession>, IPunchOutSessionUtilities
    {
        #region Constructors

        public PunchOutSessionUtilities(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies only the browser post target, buyer cookie, both identities and mode onto the
        /// current session; its Id and child collections stay as they were.
        /// </summary>
        public virtual void UpdateEditPunchOutSession(PunchOutSession currentPunchOutSession, PunchOutSession punchOutSessionValues)
        {
            currentPunchOutSession.BrowserFormPost = punchOutSessionValues.BrowserFormPost;
            currentPunchOutSession.BuyerCookie = punchOutSessionValues.BuyerCookie;
            currentPunchOutSession.ToIdentity = punchOutSessionValues.ToIdentity;
            currentPunchOutSession.FromIdentity = punchOutSessionValues.FromIdentity;
            currentPunchOutSession.PunchOutSessionMode = punchOutSessionValues.PunchOutSessionMode;
        }

        /// <summary>
        /// A setup request already in the session is ignored; otherwise it gets both the navigation
        /// reference and the foreign key.
        /// </summary>
        public virtual void AddPunchOutSetupRequest(PunchOutSession currentPunchOutSession, PunchOutSetupRequest setupRequest)
        {
            if (currentPunchOutSession.PunchOutSetupRequests.Contains(setupRequest))
            {
                return;
            }

            setupRequest.PunchOutSession = currentPunchOutSession;
            // The key is copied from the session's Id as it is now, so a session not yet saved
            // passes along whatever Id it currently holds.
            setupRequest.PunchOutSessionId = currentPunchOutSession.Id;
            currentPunchOutSession.PunchOutSetupRequests.Add(setupRequest);
        }

        /// <summary>
        /// Adds the punch out session extrisic to the punch out session.
        /// </summary>
        /// <param name="currentPunchOutSession">The current punch out session.</param>
        /// <param name="sessionExtrinsic">The punch out session extrisic to add.</param>
        public virtual void AddPunchOutSessionExtrisic(PunchOutSession currentPunchOutSession, PunchOutSessionExtrinsic sessionExtrinsic)
        {
            // Follows the same pattern as setup requests: skip duplicates, set the navigation and
            // key, then add.
            if (currentPunchOutSession.PunchOutSessionExtrinsics.Contains(sessionExtrinsic))
            {
                return;
            }

            sessionExtrinsic.PunchOutSession = currentPunchOutSession;
            sessionExtrinsic.PunchOutSessionId = currentPunchOutSession.Id;
            currentPunchOutSession.PunchOutSessionExtrinsics.Add(sessionExtrinsic);
        }

        /// <summary>
        /// Adds the punch out session access to the punch out session.
        /// </summary>
        /// <param name="currentPunchOutSession">The current punch out session.</param>
        /// <param name="punchOutSessionAccess">The punch out session access to add.</param>
        public virtual void AddPunchOutSessionAccess(PunchOutSession currentPunchOutSession, PunchOutSessionAccess punchOutSessionAccess)
        {
            // Follows the same pattern again; a repeated access record is neither linked twice nor
            // added twice.
            if (currentPunchOutSession.PunchOutSessionAccesses.Contains(punchOutSessionAccess))
            {
                return;
            }

            punchOutSessionAccess.PunchOutSession = currentPunchOutSession;
            punchOutSessionAccess.PunchOutSessionId = currentPunchOutSession.Id;
            currentPunchOutSession.PunchOutSessionAccesses.Add(punchOutSessionAccess);
        }

        /// <summary>
        /// Adds the punch out session item in to the punch out session.
        /// </summary>
        /// <param name="currentPunchOutSession">The current punch out session.</param>
        /// <param name="punchOutSessionItemIn">The punch out session item in to add.</param>
        public virtual void AddPunchOutSessionItemIn(PunchOutSession currentPunchOutSession, PunchOutSessionItemIn punchOutSessionItemIn)
        {
            // Follows the same pattern for item ins, so an item already on the session keeps its
            // existing link.
            if (currentPunchOutSession.PunchOutSessionItemIns.Contains(punchOutSessionItemIn))
            {
                return;
            }

            punchOutSessionItemIn.PunchOutSession = currentPunchOutSession;
            punchOutSessionItemIn.PunchOutSessionId = currentPunchOutSession.Id;
            currentPunchOutSession.PunchOutSessionItemIns.Add(punchOutSessionItemIn);
        }

        /// <summary>
        /// Removes the punch out session item in from the punch out session.
        /// </summary>
        /// <param name="currentPunchOutSession">The current punch out session.</param>
        /// <param name="punchOutSessionItemIn">The punch out session item in to remove.</param>
        public virtual void RemovePunchOutSessionItemIn(PunchOutSession currentPunchOutSession, PunchOutSessionItemIn punchOutSessionItemIn)
        {
            // An item in that is not on the session is left alone; removal does not clear its
            // session reference or key.
            if (!currentPunchOutSession.PunchOutSessionItemIns.Contains(punchOutSessionItemIn))
            {
                return;
            }

            currentPunchOutSession.PunchOutSessionItemIns.Remove(punchOutSessionItemIn);
        }

        /// <summary>
        /// Checks the punch out session to see if it is possible to access the cart tab or any portion of the order placement process.
        /// </summary>
        /// <param name="currentPunchOutSession">The current punch out session.</param>
        public virtual bool CanModifyOrder(PunchOutSession currentPunchOutSession)
        {
            // Compares the stored mode string with the enum names, so the match is case-sensitive.
            // Inspect and Load are the only modes that block changes; any other value, including
            // null or an unrecognised string, allows them.
            return currentPunchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString() && currentPunchOutSession.PunchOutSessionMode != PunchOutSessionMode.Load.ToString();
        }
        #endregion
    }
}
