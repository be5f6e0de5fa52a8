/*
 * Extends a bin collection query with the layout, barcode, display and URL settings for rendering
 * a bin PDF.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class SendVmiBinPdfParameter : GetVmiBinCollectionParameter, ISendPdfParameter
    {
        /// <summary>
        /// Copies VmiLocationId, paging, sort and filter from an existing collection parameter, so
        /// the PDF is built over the same query.
        /// </summary>
        public SendVmiBinPdfParameter(GetVmiBinCollectionParameter baseParameter)
                    : base(baseParameter.VmiLocationId)
        {
            Page = baseParameter.Page;
            PageSize = baseParameter.PageSize;
            DefaultPageSize = baseParameter.DefaultPageSize;
            Sort = baseParameter.Sort;
            Filter = baseParameter.Filter;
        }

        public List<Guid> LineIds { get; set; }

        public string Layout { get; set; }

        public string BarcodeFormat { get; set; }

        public string BarcodeField { get; set; }

        public List<string> DisplayFields { get; set; }

        public bool AddOverlay { get; set; }

        public string BaseUrl { get; set; }

        public string VmiBinDetailsPageUrl { get; set; }
    }
}
