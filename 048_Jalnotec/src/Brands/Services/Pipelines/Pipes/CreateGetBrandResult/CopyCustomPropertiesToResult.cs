/*
 * Order 500 pipe of the brand result pipeline. When custom properties are requested, it copies the
 * brand's own custom properties to the result. It then adds the extra ones passed in the parameter
 * whose ParentId is this brand's Id.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            if (parameter.GetCustomProperties)
            {
                HandlerBase.CopyCustomPropertiesToResult(parameter.Brand, result.GetBrandResult);

                // Entries are keyed by Name, so two matching entries with the same Name make
                // ToDictionary throw.
                var additionalCustomProperties = parameter.CustomProperties.Where(o => o.ParentId == parameter.Brand.Id)
                .ToDictionary(o => o.Name, o => o.Value);

                HandlerBase.CopyCustomPropertiesToResult(typeof(Brand), additionalCustomProperties, result.GetBrandResult);
            }

            return result;
        }
    }
}
