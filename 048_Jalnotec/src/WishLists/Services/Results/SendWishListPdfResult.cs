/*
 * Marks the outcome of sending a wish-list PDF; it adds no members.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Results
{
    public class SendWishListPdfResult : ResultBase
    {
    }
}
