/*
 * Gets the user profile that belongs to a punch-out session.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutUserProfileProvider
    {
        UserProfile GetUserProfile(PunchOutSession punchOutSession);
    }
}
