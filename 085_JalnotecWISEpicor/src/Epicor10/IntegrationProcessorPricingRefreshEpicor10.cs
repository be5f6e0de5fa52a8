using Jalnotec.WIS.Epicor.Epicor9;

namespace Jalnotec.WIS.Epicor.Epicor10
{
    /// <summary>
    /// Epicor 10 Implementation of Pricing Refresh Processes
    /// </summary>
    public class IntegrationProcessorPricingRefreshEpicor10 : IntegrationProcessorPricingRefreshEpicor9
    {
        public IntegrationProcessorPricingRefreshEpicor10()
        {
            // Only change from the Epicor 9 processor: queries target the Erp schema.
            ErpSqlSchemaName = "Erp.";
        }
    }
}
