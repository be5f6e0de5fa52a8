/*
 * Query parameters for reading a list's lines: list id, optional page, page size and default size,
 * search text, and sort.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    public class WishListLineCollectionParameter : BaseParameter
    {
        public Guid WishListId { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public int? DefaultPageSize { get; set; }

        public string Query { get; set; }

        public string Sort { get; set; }

        /// <summary>
        /// Unlike the update body's Guid-keyed dictionary, these changed quantities arrive as a
        /// single string.
        /// </summary>
        public string ChangedSharedListLinesQuantities { get; set; }
    }
}
