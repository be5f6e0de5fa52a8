/*
 * Extends the bin collection parameter, keeping all its filters, and implements ISendPdfParameter.
 * It adds PDF options: selected line ids, layout, barcode format and field, display fields, an
 * overlay flag and a bin details page URL.
 */
using Jalnotec.Core.WebApi.Interfaces;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinPdfParameter : VmiBinCollectionParameter, ISendPdfParameter
    {
        public List<Guid> LineIds { get; set; }

        public string Layout { get; set; }
        
        public string BarcodeFormat { get; set; }
        
        public string BarcodeField { get; set; }
        
        public List<string> DisplayFields { get; set; }
        
        public bool AddOverlay { get; set; }
        
        public string VmiBinDetailsPageUrl { get; set; }
    }
}
