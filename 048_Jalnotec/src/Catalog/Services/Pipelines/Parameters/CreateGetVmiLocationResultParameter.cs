/*
 * Input for CreateGetVmiLocationResult; it has no constructor, so the properties start as null and
 * false until assigned.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateGetVmiLocationResultParameter : PipeParameterBase
    {
        public VmiLocation VmiLocation { get; set; }

        public bool GetCustomerLabel { get; set; }

        public bool GetCustomer { get; set; }
    }
}
