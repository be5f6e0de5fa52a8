/*
 * Extends the line query with PDF options: line ids, layout, barcode format and field, displayed
 * fields, an overlay flag and a base URL.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class SendWishListPdfParameter : GetWishListLineCollectionParameter, ISendPdfParameter
    {
        /// <summary>
        /// Copies the list id, query and paging and sort values from the base query.
        /// ChangedSharedListLinesQuantities is not copied and stays the empty map from its
        /// initializer.
        /// </summary>
        public SendWishListPdfParameter(GetWishListLineCollectionParameter baseParameter)
        {
            this.WishListId = baseParameter.WishListId;
            this.Query = baseParameter.Query;
            this.Page = baseParameter.Page;
            this.PageSize = baseParameter.PageSize;
            this.DefaultPageSize = baseParameter.DefaultPageSize;
            this.Sort = baseParameter.Sort;
        }

        public List<Guid> LineIds { get; set; }

        public string Layout { get; set; }

        public string BarcodeFormat { get; set; }

        public string BarcodeField { get; set; }

        public List<string> DisplayFields { get; set; }

        public bool AddOverlay { get; set; }

        public string BaseUrl { get; set; }
    }
}
