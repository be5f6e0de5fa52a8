/*
 * Request body for updating list lines: the target list id, whether lines should be included, and
 * new quantities keyed by line Guid.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class UpdateWishListLineCollectionModel : BaseModel
    {
        public Guid WishListId { get; set; }

        public bool IncludeListLines { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so it is never null unless something assigns null.
        /// </summary>
        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; } = new Dictionary<Guid, decimal>();
    }
}
