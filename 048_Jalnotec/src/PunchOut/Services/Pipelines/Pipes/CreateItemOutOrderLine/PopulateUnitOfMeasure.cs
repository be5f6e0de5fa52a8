/*
 * Chooses the unit of measure for the order line from the unit named in the item-out request, when
 * there is one. The requested unit is taken over when it matches the product's base unit or any of
 * its alternate units, ignoring case. A GlobalSynonym whose LookupValue equals the requested unit
 * then overrides that choice with its MappedValue. If neither case applies, the line keeps the
 * product's unit set by PopulateProduct.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class PopulateUnitOfMeasure : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        /// <summary>
        /// Reads result.OrderLine.Product, so it depends on PopulateProduct (200) having set it.
        /// </summary>
        public int Order => 400;

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // With no unit in the request, the line keeps the product's unit and no Info message
            // is logged.
            if (parameter.PunchOutOrderRequestItemOut.UnitOfMeasure.IsBlank())
            {
                return result;
            }

            // When the request matches, its own spelling is stored, so a request unit of "ea"
            // against a product unit of "EA" stores "ea".
            if (result.OrderLine.Product.UnitOfMeasure.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure, System.StringComparison.OrdinalIgnoreCase) ||
                result.OrderLine.Product.ProductUnitOfMeasures.Any(o => o.UnitOfMeasure.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure, System.StringComparison.OrdinalIgnoreCase)))
            {
                result.OrderLine.UnitOfMeasure = parameter.PunchOutOrderRequestItemOut.UnitOfMeasure;
            }

            // This lookup runs even when the unit already matched above, so a synonym entry always
            // has the final say. The table is read without tracking because it is only read here.
            var globalSynonym = unitOfWork.GetRepository<GlobalSynonym>().GetTableAsNoTracking().FirstOrDefault(o => o.LookupValue.Equals(parameter.PunchOutOrderRequestItemOut.UnitOfMeasure));
            if (globalSynonym != null)
            {
                result.OrderLine.UnitOfMeasure = globalSynonym.MappedValue;
            }

            // Logged whenever a unit was sent, even if neither a match nor a synonym changed the
            // line.
            var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished populating product unit of measure."
            };

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);
            
            return result;
        }
    }
}
