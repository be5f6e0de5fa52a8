/*
 * Request parameter carrying a single invite string for a list.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class WishListInviteParameter : BaseParameter
    {
        public string Invite { get; set; }
    }
}
