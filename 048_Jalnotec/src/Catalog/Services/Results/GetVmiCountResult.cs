/*
 * Wraps one VMI count entity as a service result.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiCountResult : ResultBase
    {
        public VmiCount VmiCount { get; set; }
    }
}
