/*
 * Input to GetNextCustomerSequence, naming the customer number whose existing sequences are
 * scanned to find the next free one.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class GetNextCustomerSequenceParameter : PipeParameterBase
    {
        public GetNextCustomerSequenceParameter(string customerNumber)
        {
            this.CustomerNumber = customerNumber;
        }

        public string CustomerNumber { get; set; }

        /// <summary>
        /// When true, the pipe numbers under the fixed OT- prefix instead of the configured ship-to
        /// prefix.
        /// </summary>
        public bool OneTimeAddress { get; set; }
    }
}
