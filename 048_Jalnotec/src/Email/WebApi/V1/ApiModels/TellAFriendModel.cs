/*
 * Carries a tell-a-friend request and its product details through the API as plain strings on top
 * of BaseModel.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Email.WebApi.V1.ApiModels
{
    public class TellAFriendModel : BaseModel
    {
        public string FriendsName { get; set; }

        public string FriendsEmailAddress { get; set; }

        public string YourName { get; set; }

        public string YourEmailAddress { get; set; }

        public string YourMessage { get; set; }

        public string ProductId { get; set; }

        /// <summary>
        /// The mapper accepts either an absolute http or https URL or a path to be joined to the
        /// site URL.
        /// </summary>
        public string ProductImage { get; set; }

        public string ProductShortDescription { get; set; }

        public string AltText { get; set; }

        public string ProductUrl { get; set; }
    }
}
