using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateGetVmiCountResult
{
    /// <summary>
    /// Written from its callers (the pipeline had no pipe, so every VMI count answered empty): the
    /// count's result.
    /// </summary>
    public sealed class CreateGetVmiCountResult : IPipe<CreateGetVmiCountResultParameter, CreateGetVmiCountResultResult>
    {
        public int Order => 100;

        public CreateGetVmiCountResultResult Execute(IUnitOfWork unitOfWork, CreateGetVmiCountResultParameter parameter, CreateGetVmiCountResultResult result)
        {
            result.GetVmiCountResult = new GetVmiCountResult { VmiCount = parameter.VmiCount };
            return result;
        }
    }
}
