/*
 * Extends the line-collection query with PDF options: chosen line ids, layout, barcode format and
 * field, displayed fields and an overlay flag. SendWishListPdfMapper copies each of these into the
 * service parameter.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi.Interfaces;

    public class WishListPdfParameter : WishListLineCollectionParameter, ISendPdfParameter
    {
        public List<Guid> LineIds { get; set; }

        public string Layout { get; set; }

        public string BarcodeFormat { get; set; }

        public string BarcodeField { get; set; }

        public List<string> DisplayFields { get; set; }

        public bool AddOverlay { get; set; }
    }
}
