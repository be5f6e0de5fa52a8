/*
 * Carries one Product entity, which is null until a pipe sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetItemOutProductResult : PipeResultBase
    {
        public Product Product { get; set; }
    }
}
