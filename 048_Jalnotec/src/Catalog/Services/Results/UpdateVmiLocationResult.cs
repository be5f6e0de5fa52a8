/*
 * Holds the outcome of updating a VMI location: the entity and its result object.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class UpdateVmiLocationResult : ResultBase
    {
        public VmiLocation VmiLocation { get; set; }

        public GetVmiLocationResult GetVmiLocationResult { get; set; }
    }
}
