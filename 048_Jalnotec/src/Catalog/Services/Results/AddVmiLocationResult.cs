/*
 * Holds the outcome of adding one VMI location: the location entity, its result object and a
 * customer.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddVmiLocationResult : ResultBase
    {
        public Customer Customer { get; set; }

        public VmiLocation VmiLocation { get; set; }

        public GetVmiLocationResult GetVmiLocationResult { get; set; }
    }
}
