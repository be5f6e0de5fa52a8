/*
 * Handles lines that fell back to the configured not-on-file product, so the buyer's part details
 * are not lost. If the product's ErpNumber matches PunchoutSettings.NotOnFileProductName (ignoring
 * case), it collects the supplier part id, manufacturer part id, manufacturer name and the BuyerId
 * and UPC extrinsics. Each one that is present goes on its own line as "Label: value", and the
 * result replaces the line's Notes. It also puts back the request's description in place of the
 * placeholder product's description.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class SetProductNotFound : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        private readonly PunchoutSettings _punchoutSettings;
        public SetProductNotFound(PunchoutSettings punchoutSettings)
        {
            _punchoutSettings = punchoutSettings;
        }
        
        /// <summary>
        /// Sits between PopulateProduct (200), which sets the product checked here, and
        /// PopulateUnitOfMeasure (400).
        /// </summary>
        public int Order => 300;

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // For every other product the line is left as PopulateProduct made it.
            if (!result.OrderLine.Product.ErpNumber.Equals(_punchoutSettings.NotOnFileProductName, StringComparison.OrdinalIgnoreCase))
            {
                return result;
            }

            var notOnFileDescription = string.Empty;
            if (!string.IsNullOrEmpty(parameter.PunchOutOrderRequestItemOut.SupplierPartId))
            {
                // Adds a line break only when text already exists, so no blank line comes first.
                // With SupplierPartId "A1" and UPC "0123" present, the notes become
                // "SupplierPartId: A1", a newline, then "UPC: 0123".
                notOnFileDescription = !string.IsNullOrEmpty(notOnFileDescription) ? notOnFileDescription + Environment.NewLine : string.Empty;
                notOnFileDescription = notOnFileDescription + "SupplierPartId: " + parameter.PunchOutOrderRequestItemOut.SupplierPartId;
            }

            if (!string.IsNullOrEmpty(parameter.PunchOutOrderRequestItemOut.ManufacturerPartId))
            {
                notOnFileDescription = !string.IsNullOrEmpty(notOnFileDescription) ? notOnFileDescription + Environment.NewLine : string.Empty;
                notOnFileDescription = notOnFileDescription + "ManufacturerPartId: " + parameter.PunchOutOrderRequestItemOut.ManufacturerPartId;
            }

            if (!string.IsNullOrEmpty(parameter.PunchOutOrderRequestItemOut.ManufacturerName))
            {
                notOnFileDescription = !string.IsNullOrEmpty(notOnFileDescription) ? notOnFileDescription + Environment.NewLine : string.Empty;
                notOnFileDescription = notOnFileDescription + "ManufacturerName: " + parameter.PunchOutOrderRequestItemOut.ManufacturerName;
            }

            // Extrinsics are matched by name ignoring case, and only the first match counts. A
            // missing extrinsic leaves buyerIdPropertyValue null, which the null-conditional check
            // below skips.
            var buyerIdPropertyValue =
                parameter.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(
                    o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(buyerIdPropertyValue?.Value))
            {
                notOnFileDescription = !string.IsNullOrEmpty(notOnFileDescription) ? notOnFileDescription + Environment.NewLine : string.Empty;
                notOnFileDescription = notOnFileDescription + "BuyerId: " + buyerIdPropertyValue.Value;
            }

            var upcPropertyValue =
                parameter.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(
                    o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(upcPropertyValue?.Value))
            {
                notOnFileDescription = !string.IsNullOrEmpty(notOnFileDescription) ? notOnFileDescription + Environment.NewLine : string.Empty;
                notOnFileDescription = notOnFileDescription + "UPC: " + upcPropertyValue.Value;
            }

            // This replaces the Comments that CreateOrderLine copied into Notes. If none of the
            // five values is present, Notes becomes an empty string.
            result.OrderLine.Notes = notOnFileDescription;
            // Puts back the buyer's description, which PopulateProduct had replaced with the
            // placeholder product's short description.
            result.OrderLine.Description = parameter.PunchOutOrderRequestItemOut.Description;
            return result;
        }
    }
}
