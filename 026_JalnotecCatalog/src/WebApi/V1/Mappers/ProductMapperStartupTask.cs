/*
 * Registers AutoMapper maps at startup for three kinds of conversion: web API parameters to
 * service parameters, pricing results to price DTOs and API models, and data entities to catalog
 * DTOs. All maps go into the static Mapper configuration, so Run must finish before any code
 * converts these types with Mapper. Maps without ForMember copy the members whose names match.
 */
namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Data.Entities;

    [BootStrapperOrder(99)]
    public class ProductMapperStartupTask : IStartupTask, IDependency
    {
        public void Run()
        {
            // Each name list on the product collection parameter is copied through a resolver that
            // returns the same source member.
            Mapper.CreateMap<ProductCollectionParameter, GetProductCollectionParameter>()
                .ForMember(t => t.ProductIds, opt => opt.ResolveUsing(t => t.ProductIds))
                .ForMember(t => t.Names, opt => opt.ResolveUsing(t => t.Names))
                .ForMember(t => t.ErpNumbers, opt => opt.ResolveUsing(t => t.ErpNumbers))
                .ForMember(t => t.ExtendedNames, opt => opt.ResolveUsing(t => t.ExtendedNames));

            // Only members with matching names are copied into the service parameter.
            Mapper.CreateMap<ProductPriceParameter, GetProductPriceParameter>();

            // The break price lists are mapped explicitly. The next map then copies the DTO into
            // ProductPriceModel, so a pricing result reaches the API model in two steps.
            Mapper.CreateMap<PricingServiceResult, ProductPriceDto>()
                .ForMember(dest => dest.ActualBreakPrices, opt => opt.MapFrom(src => src.ActualBreakPrices))
                .ForMember(dest => dest.RegularBreakPrices, opt => opt.MapFrom(src => src.RegularBreakPrices));

            Mapper.CreateMap<ProductPriceDto, ProductPriceModel>();

            // SubCategories is ignored, so this map leaves it at its default and does not walk the
            // category tree.
            Mapper.CreateMap<Category, CategoryModel>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(src => src.SubCategories, opt => opt.Ignore());

            // The names differ here, so the entity Id is routed to SpecificationId by hand.
            Mapper.CreateMap<Specification, SpecificationDto>()
                .ForMember(dest => dest.SpecificationId, opt => opt.MapFrom(src => src.Id));

            Mapper.CreateMap<Document, DocumentDto>();

            Mapper.CreateMap<AttributeValue, AttributeValueDto>();

            Mapper.CreateMap<AttributeType, AttributeTypeDto>()
                .Ignore(dest => dest.AttributeValues);

            Mapper.CreateMap<ProductDto, AutocompleteProductModel>();

            // The related collections and the HTML content are passed to the Ignore extension, so
            // this map fills only the plain product members.
            Mapper.CreateMap<Product, ProductDto>()
                .Ignore(dest => dest.Documents)
                .Ignore(dest => dest.StyledProducts)
                .Ignore(dest => dest.StyleTraits)
                .Ignore(dest => dest.AttributeTypes)
                .Ignore(dest => dest.ProductUnitOfMeasures)
                .Ignore(dest => dest.Specifications)
                .Ignore(dest => dest.CrossSells)
                .Ignore(dest => dest.Accessories)
                .Ignore(dest => dest.HtmlContent);
        }
    }
}
