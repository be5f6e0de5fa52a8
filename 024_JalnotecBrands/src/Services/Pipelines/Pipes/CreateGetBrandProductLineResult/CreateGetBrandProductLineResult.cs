/*
 * Creates the product line result object that the other product line pipes fill in, taking ids,
 * sort order and flags straight from the brand and product line in the parameter, and the name
 * through the translation service.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Brands.Services.Results;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    public sealed class CreateGetBrandProductLineResult : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandProductLineResult(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// The pipes with Orders 200 to 400 write into GetBrandProductLineResult without a null
        /// check, so this pipe has to run before them.
        /// </summary>
        public int Order => 100;

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // Replaces any existing GetBrandProductLineResult rather than merging into it; only
            // Name is translated, and the other fields are copied as stored.
            result.GetBrandProductLineResult = new GetBrandProductLineResult
            {
                BrandId = parameter.Brand.Id,
                Id = parameter.ProductLine.Id,
                Name = entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.Name),
                SortOrder = parameter.ProductLine.SortOrder,
                IsFeatured = parameter.ProductLine.IsFeatured,
                IsSponsored = parameter.ProductLine.IsSponsored,
            };

            return result;
        }
    }
}
