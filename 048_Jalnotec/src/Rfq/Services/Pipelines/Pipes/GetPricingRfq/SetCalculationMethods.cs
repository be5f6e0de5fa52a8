/*
 * Decides which price bases a quote line's RFQ pricing offers and fills its CalculationMethods
 * list.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;
using System.Linq;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class SetCalculationMethods : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        public int Order { get { return 600; } }

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // Customer price and unit cost are hidden when the line has an advanced configuration.
            // Unit cost also needs a positive cost and the Margin method to be available.
            result.PricingRfq.ShowCustomerPrice = !result.PricingRfq.HasAdvancedConfiguration && parameter.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.Customer);
            result.PricingRfq.ShowListPrice = parameter.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.List);
            result.PricingRfq.ShowUnitCost = result.PricingRfq.UnitCost > 0 && !result.PricingRfq.HasAdvancedConfiguration && parameter.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.Margin);

            // The list is rebuilt in a fixed order of List, Customer, Margin. The flags test each
            // method's Value, while the lookups below match its Name against the enum name.
            result.PricingRfq.CalculationMethods = [];

            if (result.PricingRfq.ShowListPrice)
            {
                result.PricingRfq.CalculationMethods.Add(parameter.CalculationMethods.First(o => o.Name == RfqCalculationMethod.List.ToString()));
            }

            if (result.PricingRfq.ShowCustomerPrice)
            {
                result.PricingRfq.CalculationMethods.Add(parameter.CalculationMethods.First(o => o.Name == RfqCalculationMethod.Customer.ToString()));
            }

            if (result.PricingRfq.ShowUnitCost)
            {
                result.PricingRfq.CalculationMethods.Add(parameter.CalculationMethods.First(o => o.Name == RfqCalculationMethod.Margin.ToString()));
            }

            return result;
        }
    }
}
