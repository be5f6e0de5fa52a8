/*
 * Holds the outcome of adding one VMI count: the count entity, its result object and a bin.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddVmiCountResult : ResultBase
    {
        public VmiCount VmiCount { get; set; }

        public GetVmiCountResult GetVmiCountResult { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
