/*
 * Order 100 pipe of the brand category result pipeline. It creates the GetBrandCategoryResult
 * object that later pipes fill in. Ids come from the brand and the category, and the name and
 * short description are translated.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Brands.Services.Results;

    public sealed class CreateGetBrandCategoryResult : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandCategoryResult(IEntityTranslationService entityTranslationService)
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

        public CreateGetBrandCategoryResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandCategoryResultParameter parameter, CreateGetBrandCategoryResultResult result)
        {
            // TranslateProperty is given a Category entity built from the ICategory's Id, Name and
            // ShortDescription, not the ICategory itself.
            var category = new Category { Id = parameter.Category.Id, Name = parameter.Category.Name, ShortDescription = parameter.Category.ShortDescription };

            // Assigning a new object here drops any earlier value, so the pipes that write image,
            // path and custom-property fields must run after this one.
            result.GetBrandCategoryResult = new GetBrandCategoryResult
            {
                BrandId = parameter.Brand.Id,
                CategoryId = (parameter.Category.Id),
                CategoryName = entityTranslationService.TranslateProperty(category, o => o.Name),
                CategoryShortDescription = entityTranslationService.TranslateProperty(category, o => o.ShortDescription),
                ContentManagerId = parameter.Category.ContentManagerId,
                GetHtmlContent = parameter.GetHtmlContent
            };

            return result;
        }
    }
}
