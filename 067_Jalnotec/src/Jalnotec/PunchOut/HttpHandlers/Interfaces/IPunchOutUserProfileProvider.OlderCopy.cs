/*
 * Declares how a UserProfile is obtained for a given PunchOutSession.
 */
using Jalnotec.Data.Entities;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    /// <summary>
    /// Provides a UserProfile
    /// </summary>
    public interface IPunchOutUserProfileProvider
    {
        UserProfile GetUserProfile(PunchOutSession punchOutSession);
    }
}
