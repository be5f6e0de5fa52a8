/*
 * Result for CreateGetVmiLocationResult; the setter is internal, so only code in this assembly can
 * assign it.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateGetVmiLocationResultResult : PipeResultBase
    {
        public GetVmiLocationResult GetVmiLocationResult { get; internal set; }
    }
}
