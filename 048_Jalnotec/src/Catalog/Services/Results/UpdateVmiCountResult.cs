/*
 * Holds the outcome of updating a VMI count: the entity, its result object and a bin.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class UpdateVmiCountResult : ResultBase
    {
        public VmiCount VmiCount { get; set; }

        public GetVmiCountResult GetVmiCountResult { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
