/*
 * Sets the order line's unit of measure from the incoming item. The item's unit is used only if
 * the product accepts it, either as its base unit or as one of its alternate units. A
 * GlobalSynonym match then takes precedence over that. When the item gives no unit, the line keeps
 * what it had and no message is logged.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateUnitOfMeasure : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        /// <summary>
        /// Order 400 runs before pricing (500), so the price lookup sees the unit chosen here.
        /// </summary>
        public int Order => 400;

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // A blank item unit leaves the line untouched; the info message below is not added in
            // that case.
            if (parameter.PunchOutOrderRequestItemOut.UnitOfMeasure.IsBlank())
            {
                return result;
            }

            // Matching ignores case and also checks alternate units. For example, item "ea" with
            // product base unit "EA" makes the line's unit "ea".
            if (result.OrderLine.Product.UnitOfMeasure.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure, StringComparison.OrdinalIgnoreCase) ||
                result.OrderLine.Product.ProductUnitOfMeasures.Any(o => o.UnitOfMeasure.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure, StringComparison.OrdinalIgnoreCase)))
            {
                result.OrderLine.UnitOfMeasure = parameter.PunchOutOrderRequestItemOut.UnitOfMeasure;
            }

            // The synonym lookup runs whether or not the match above succeeded. FirstOrDefault
            // takes the first row when several share a lookup value.
            var mappedValue = unitOfWork.GetRepository<GlobalSynonym>().GetTableAsNoTracking().FirstOrDefault(o => o.LookupValue.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure));
            if (mappedValue != null)
            {
                // This overrides any value set above, and MappedValue is not checked against the
                // product's units.
                result.OrderLine.UnitOfMeasure = mappedValue.MappedValue;
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished populating product unit of measure."
            });

            return result;
        }
    }
}
