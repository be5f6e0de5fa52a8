/*
 * Registers the AutoMapper maps for the brand API in two directions: API parameter types to brand
 * service parameter types, and service result types back to API models. The constructor fills them
 * through four grouped methods, one each for brands, product lines, categories and the alphabet.
 * Each CreateMap copies members by matching names, so a property renamed on only one side stops
 * being copied unless a ForMember rule is added.
 */
using AutoMapper;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;

namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    public class BrandMapperProfile : Profile
    {
        public BrandMapperProfile()
        {
            ConfigureBrandMappers();
            ConfigureBrandProductLineMappers();
            ConfigureBrandCategoryMappers();
            ConfigureBrandAlphabetMappers();
        }

        private void ConfigureBrandMappers()
        {
            CreateMap<BrandParameter, GetBrandParameter>();

            // Ignore keeps AutoMapper from filling HtmlContent, so it stays at its default after
            // mapping. GetBrandByPathMapper maps its nested GetBrandResult to BrandModel with
            // these same types.
            CreateMap<GetBrandResult, BrandModel>()
                .ForMember(o => o.HtmlContent, o => o.Ignore());

            CreateMap<BrandCollectionParameter, GetBrandCollectionParameter>();

            CreateMap<GetBrandCollectionResult, BrandCollectionModel>();
        }

        private void ConfigureBrandProductLineMappers()
        {
            CreateMap<BrandProductLineParameter, GetBrandProductLineParameter>();

            CreateMap<GetBrandProductLineResult, BrandProductLineModel>();

            CreateMap<BrandProductLineCollectionParameter, GetBrandProductLineCollectionParameter>();

            CreateMap<GetBrandProductLineCollectionResult, BrandProductLineCollectionModel>();
        }

        private void ConfigureBrandCategoryMappers()
        {
            CreateMap<BrandCategoryParameter, GetBrandCategoryParameter>();

            CreateMap<GetBrandCategoryResult, BrandCategoryModel>()
                .ForMember(o => o.HtmlContent, o => o.Ignore());

            CreateMap<BrandCategoryCollectionParameter, GetBrandCategoryCollectionParameter>();

            CreateMap<GetBrandCategoryCollectionResult, BrandCategoryCollectionModel>();
        }

        private void ConfigureBrandAlphabetMappers()
        {
            CreateMap<BrandAlphabetParameter, GetBrandAlphabetParameter>();

            CreateMap<GetBrandAlphabetResult, BrandAlphabetModel>();

            // Lets AutoMapper convert letter results wherever they occur, including as a member of
            // another mapped type.
            CreateMap<GetBrandAlphabetLetterResult, BrandAlphabetLetterModel>();
        }
    }
}
