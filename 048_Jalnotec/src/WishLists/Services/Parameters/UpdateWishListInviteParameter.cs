/*
 * Carries one invite string.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListInviteParameter : ParameterBase
    {
        public string Invite { get; set; }
    }
}
