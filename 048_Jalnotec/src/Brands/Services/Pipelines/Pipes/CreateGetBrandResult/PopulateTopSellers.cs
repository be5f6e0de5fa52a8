/*
 * When top sellers are requested, puts the parameter's TopSellerProducts list on the brand result.
 * Otherwise the result's list is left as it was.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class PopulateTopSellers : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            if (parameter.GetTopSellers)
            {
                // The result refers to the same list instance as the parameter, so a later change
                // to one shows in the other.
                result.GetBrandResult.TopSellerProducts = parameter.TopSellerProducts;
            }

            return result;
        }
    }
}
