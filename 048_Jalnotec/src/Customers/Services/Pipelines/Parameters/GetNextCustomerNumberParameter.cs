/*
 * Input to GetNextCustomerNumber; when both Prefix and Format are blank, that pipe takes the
 * prefix and format from account settings instead.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class GetNextCustomerNumberParameter : PipeParameterBase
    {
        public string Prefix { get; set; }

        public string Format { get; set; }
    }
}
