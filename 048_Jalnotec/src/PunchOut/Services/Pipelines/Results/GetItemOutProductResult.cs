/*
 * Result carrying the Product set by a GetItemOutProduct run, or null.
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
