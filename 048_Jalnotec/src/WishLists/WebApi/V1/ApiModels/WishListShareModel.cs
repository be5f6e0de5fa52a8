/*
 * API shape of a list share entry, mapped from WishListShareDto: an id string and a display name.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class WishListShareModel : BaseModel
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
