/*
 * Input carrying a single invite string for a wish list invite update.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListInviteParameter : ParameterBase
    {
        public string Invite { get; set; }
    }
}
