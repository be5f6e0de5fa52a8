namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// One tag on a list. A WishListModel with at least one of these sets GetWishListTags on
    /// update.
    /// </summary>
    public class WishListTagModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public string Tag { get; set; }
    }
}
