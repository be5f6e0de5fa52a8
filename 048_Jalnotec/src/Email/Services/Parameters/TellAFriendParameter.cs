/*
 * Holds the friend's address and the dynamic email model. TellAFriendService rejects a null or
 * empty address.
 */
using System.Dynamic;
using Jalnotec.Core.Services;

namespace Jalnotec.Email.Services.Parameters
{
    public class TellAFriendParameter : ParameterBase
    {
        public string FriendsEmailAddress { get; set; }

        public ExpandoObject EmailModel { get; set; }
    }
}
