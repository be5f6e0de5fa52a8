/*
 * Pipeline input naming the customer order whose accept-price-provided setting is being resolved.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class AcceptPriceProvidedParameter : PipeParameterBase
    {
        public CustomerOrder CustomerOrder
        {
            get;
            set;
        }
    }
}
