/*
 * Declares PDF send parameters: line ids, a layout, a barcode format and field, display fields and
 * an overlay flag.
 */
namespace Jalnotec.Core.WebApi.Interfaces
{
    using System;
    using System.Collections.Generic;

    public interface ISendPdfParameter
    {
        List<Guid> LineIds { get; set; }

        string Layout { get; set; }

        string BarcodeFormat { get; set; }

        string BarcodeField { get; set; }

        List<string> DisplayFields { get; set; }

        bool AddOverlay { get; set; }
    }
}
