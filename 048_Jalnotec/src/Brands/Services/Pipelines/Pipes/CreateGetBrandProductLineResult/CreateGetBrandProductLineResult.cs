/*
 * Order 100 pipe of the brand product line result pipeline. It creates the
 * GetBrandProductLineResult that later pipes fill in, copying the id, sort order and featured and
 * sponsored flags from the product line and translating its name.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Brands.Services.Results;

    public sealed class CreateGetBrandProductLineResult : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandProductLineResult(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // Assigning a new object here replaces any earlier result, so the pipes that add
            // image, path and custom-property fields must come after this one.
            result.GetBrandProductLineResult = new GetBrandProductLineResult
            {
                BrandId = parameter.Brand.Id,
                Id = (parameter.ProductLine.Id),
                Name = entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.Name),
                SortOrder = parameter.ProductLine.SortOrder,
                IsFeatured = parameter.ProductLine.IsFeatured,
                IsSponsored = parameter.ProductLine.IsSponsored
            };

            return result;
        }
    }
}
