/*
 * When top sellers are requested, puts the parameter's TopSellerProducts onto the brand result;
 * otherwise the result keeps the empty list GetBrandResult starts with.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    public sealed class PopulateTopSellers : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        public int Order => 400;

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            if (parameter.GetTopSellers)
            {
                // Assigned as is, so a null TopSellerProducts on the parameter would replace that
                // initial empty list.
                result.GetBrandResult.TopSellerProducts = parameter.TopSellerProducts;
            }

            return result;
        }
    }
}
