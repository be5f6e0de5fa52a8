/*
 * Registers AutoMapper maps that turn catalog entities, pricing and service results into DTOs and
 * API models, plus one map between two availability parameter types. Every map is declared in the
 * constructor and takes effect once the profile is added to an AutoMapper configuration. Members
 * not configured are matched by name. Members marked Ignore are left at their default values by
 * the mapper.
 */
using AutoMapper;

using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class CatalogMapperProfile : Profile
    {
        public CatalogMapperProfile()
        {
            this.CreateMap<ProductPrice, BreakPriceDto>();

            this.CreateMap<ProductImage, ProductImageDto>();

            this.CreateMap<ProductUnitOfMeasure, ProductUnitOfMeasureDto>();

            // Both break price lists are mapped by explicit member, and AutoMapper converts their
            // elements with whatever map is registered for the element types.
            this.CreateMap<PricingServiceResult, ProductPriceDto>()
                .ForMember(dest => dest.UnitRegularBreakPrices, opt => opt.MapFrom(src => src.UnitRegularBreakPrices))
                .ForMember(dest => dest.UnitListBreakPrices, opt => opt.MapFrom(src => src.UnitListBreakPrices));
            
            this.CreateMap<ProductPriceDto, ProductPriceModel>();

            // Category Model mappers.
            this.CreateMap<Category, CategoryModel>().ForMember(dest => dest.SubCategories, opt => opt.Ignore());
            // The interface source gets its own map so that categories typed as ICategory also
            // convert. SubCategories is ignored in both maps, so the mapper never fills child
            // categories.
            this.CreateMap<ICategory, CategoryModel>().ForMember(dest => dest.SubCategories, opt => opt.Ignore());

            // The entity's Id lands in SpecificationId, and the other members match by name.
            this.CreateMap<Specification, SpecificationDto>()
                .ForMember(dest => dest.SpecificationId, opt => opt.MapFrom(src => src.Id));
            // The stored FilePath is exposed as FileUrl, and DocumentType is carried into
            // FileTypeString.
            this.CreateMap<Document, DocumentDto>()
                .ForMember(dest => dest.FileUrl, opt => opt.MapFrom(src => src.FilePath))
                .ForMember(dest => dest.FileTypeString, opt => opt.MapFrom(src => src.DocumentType));
            this.CreateMap<AttributeValue, AttributeValueDto>();
            // AttributeValues stays unset here even though AttributeValue has its own map.
            this.CreateMap<AttributeType, AttributeTypeDto>().ForMember(dest => dest.AttributeValues, opt => opt.Ignore());

            this.CreateMap<ProductDto, AutocompleteProductModel>();
            // The self-map lets one ProductDto be copied onto a new or existing ProductDto
            // instance.
            this.CreateMap<ProductDto, ProductDto>();
            // A product with no Vendor gets an empty VendorNumber instead of failing on a null
            // dereference. SearchBoost is renamed to SearchBoostDecimal, and every related
            // collection, content and flag listed below stays at its default.
            this.CreateMap<Product, ProductDto>()
                .ForMember(dest => dest.VendorNumber, opt => opt.MapFrom(src => src.Vendor == null ? string.Empty : src.Vendor.VendorNumber))
                .ForMember(dest => dest.SearchBoostDecimal, opt => opt.MapFrom(src => src.SearchBoost))
                .ForMember(dest => dest.Documents, opt => opt.Ignore())
                .ForMember(dest => dest.StyledProducts, opt => opt.Ignore())
                .ForMember(dest => dest.StyleTraits, opt => opt.Ignore())
                .ForMember(dest => dest.AttributeTypes, opt => opt.Ignore())
                .ForMember(dest => dest.ProductUnitOfMeasures, opt => opt.Ignore())
                .ForMember(dest => dest.Specifications, opt => opt.Ignore())
                .ForMember(dest => dest.CrossSells, opt => opt.Ignore())
                .ForMember(dest => dest.Accessories, opt => opt.Ignore())
                .ForMember(dest => dest.HtmlContent, opt => opt.Ignore())
                .ForMember(dest => dest.IsSponsored, opt => opt.Ignore())
                .ForMember(dest => dest.Brand, opt => opt.Ignore())
                .ForMember(dest => dest.ProductLine, opt => opt.Ignore());

            this.CreateMap<GetAutocompleteItemResult, AutocompleteItemModel>();
            this.CreateMap<GetProductAutocompleteItemResult, ProductAutocompleteItemModel>();
            this.CreateMap<GetBrandAutocompleteItemResult, BrandAutocompleteModel>();

            this.CreateMap<GetAutocompleteResult, AutocompleteModel>();
            // The API's AllowBackOrder flag reflects only the delivery back-order setting.
            this.CreateMap<GetProductSettingsResult, ProductSettingsModel>().ForMember(dest => dest.AllowBackOrder, opt => opt.MapFrom(src => src.AllowBackOrderForDelivery));
            this.CreateMap<ProductAvailabilityParameter, GetProductAvailabilityParameter>();

            // The customer's Attention value becomes the contact name, while Country is not
            // mapped.
            this.CreateMap<Customer, BaseAddressModel>()
                .ForMember(x => x.ContactFullName, y => y.MapFrom(x => x.Attention))
                .ForMember(x => x.Country, y => y.Ignore());

            this.CreateMap<GetVmiBinCountResult, VmiBinCountModel>();

            this.CreateMap<Badge, BadgeDto>();
        }
    }
}
