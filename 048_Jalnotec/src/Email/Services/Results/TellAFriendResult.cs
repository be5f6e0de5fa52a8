using Jalnotec.Core.Services;

namespace Jalnotec.Email.Services.Results
{
    /// <summary>
    /// Adds no members. TellAFriendService sets the ResultCode, SubCode and Messages it inherits
    /// from ResultBase.
    /// </summary>
    public class TellAFriendResult : ResultBase
    {
    }
}
