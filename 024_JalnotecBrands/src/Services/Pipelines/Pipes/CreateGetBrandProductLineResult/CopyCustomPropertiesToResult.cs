/*
 * When the caller asks for custom properties, copies them from the product line entity onto the
 * product line result built earlier in the pipeline; otherwise the result passes through
 * untouched.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        /// <summary>
        /// GetBrandProductLineResult must already be set, which the Order 100 pipe does, before
        /// this copy runs.
        /// </summary>
        public int Order => 400;

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            if (parameter.GetCustomProperties)
            {
                HandlerBase.CopyCustomPropertiesToResult(
                    parameter.ProductLine,
                    result.GetBrandProductLineResult);
            }

            return result;
        }
    }
}
