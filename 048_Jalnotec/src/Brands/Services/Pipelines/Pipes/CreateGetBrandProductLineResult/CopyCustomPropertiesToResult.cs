/*
 * When custom properties are requested, copies the product line's custom properties onto the brand
 * product line result. The product line entity is passed to the helper directly.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>
    {
        /// <summary>
        /// Order 400 comes after CreateGetBrandProductLineResult (Order 100), which creates the
        /// result object this pipe writes to.
        /// </summary>
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            if (parameter.GetCustomProperties)
            {
                HandlerBase.CopyCustomPropertiesToResult(parameter.ProductLine, result.GetBrandProductLineResult);
            }

            return result;
        }
    }
}
