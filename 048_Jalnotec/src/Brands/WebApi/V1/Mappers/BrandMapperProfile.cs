/*
 * Registers AutoMapper maps for the brand API. Each area pairs an API parameter with its service
 * parameter and a service result with its API model. The constructor runs the four configuration
 * groups when the profile is built. Each map stands alone, so their order does not matter.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;

    public class BrandMapperProfile : Profile
    {
        public BrandMapperProfile()
        {
            this.ConfigureBrandMappers();
            this.ConfigureBrandProductLineMappers();
            this.ConfigureBrandCategoryMappers();
            this.ConfigureBrandAlphabetMappers();
        }

        private void ConfigureBrandMappers()
        {
            this.CreateMap<BrandParameter, GetBrandParameter>();

            // HtmlContent is excluded from convention mapping, so it keeps the model's default
            // unless something else fills it.
            this.CreateMap<GetBrandResult, BrandModel>()
                .ForMember(o => o.HtmlContent, o => o.Ignore());

            this.CreateMap<BrandCollectionParameter, GetBrandCollectionParameter>();

            // Members map by matching names. At run time AutoMapper leaves an unmatched
            // destination member at its default, so a rename on either side goes unnoticed unless
            // the configuration is validated.
            this.CreateMap<GetBrandCollectionResult, BrandCollectionModel>();
        }

        private void ConfigureBrandProductLineMappers()
        {
            this.CreateMap<BrandProductLineParameter, GetBrandProductLineParameter>();

            this.CreateMap<GetBrandProductLineResult, BrandProductLineModel>();

            this.CreateMap<BrandProductLineCollectionParameter, GetBrandProductLineCollectionParameter>();

            this.CreateMap<GetBrandProductLineCollectionResult, BrandProductLineCollectionModel>();
        }

        private void ConfigureBrandCategoryMappers()
        {
            this.CreateMap<BrandCategoryParameter, GetBrandCategoryParameter>();

            this.CreateMap<GetBrandCategoryResult, BrandCategoryModel>()
                .ForMember(o => o.HtmlContent, o => o.Ignore());

            this.CreateMap<BrandCategoryCollectionParameter, GetBrandCategoryCollectionParameter>();

            this.CreateMap<GetBrandCategoryCollectionResult, BrandCategoryCollectionModel>();
        }

        private void ConfigureBrandAlphabetMappers()
        {
            this.CreateMap<BrandAlphabetParameter, GetBrandAlphabetParameter>();

            this.CreateMap<GetBrandAlphabetResult, BrandAlphabetModel>();

            this.CreateMap<GetBrandAlphabetLetterResult, BrandAlphabetLetterModel>();
        }
    }
}
