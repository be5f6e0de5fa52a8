/*
 * AutoMapper profile that registers maps from service results, parameters, entities and DTOs to
 * API models and other types. Maps with no ForMember rules copy members by matching names. The
 * explicit rules rename, convert or ignore members whose names or shapes differ between the two
 * sides.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Data.Entities;

    public class CartMapperProfile : Profile
    {
        public CartMapperProfile()
        {
            this.CreateMap<CartCollectionParameter, GetCartCollectionParameter>();
            this.CreateMap<GetCartSettingsResult, CartSettingsModel>();
            this.CreateMap<GetCartCollectionResult, CartCollectionModel>();
            this.CreateMap<Carrier, CarrierDto>();
            this.CreateMap<ShipVia, ShipViaDto>();

            // TaxFailureReason reaches the model as the text produced by its ToString.
            this.CreateMap<GetCartResult, CartModel>().ForMember(x => x.TaxFailureReason, y => y.MapFrom(x => x.TaxFailureReason.ToString()));

            // A CustomerOrder whose Id equals Guid.Empty gets a null OrderDate; otherwise it gets
            // OrderDate.LocalDateTime. BillTo, ShipTo and DefaultWarehouse are left unset by this
            // map. CustomerPO and ApproverMessage fill the differently named PoNumber and
            // ApproverReason.
            this.CreateMap<CustomerOrder, CartModel>()
                .ForMember(
                    x => x.OrderDate,
                    y => y.MapFrom(x => x.Id == System.Guid.Empty ? null : (System.DateTime?)x.OrderDate.LocalDateTime)).ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.PoNumber, y => y.MapFrom(x => x.CustomerPO))
                .ForMember(x => x.ApproverReason, y => y.MapFrom(x => x.ApproverMessage))
                .ForMember(x => x.DefaultWarehouse, y => y.Ignore());

            this.CreateMap<CustomerOrderTax, CustomerOrderTaxDto>();

            this.CreateMap<OrderLine, CartLineModel>();
            this.CreateMap<OrderLine, ProductPriceDto>();

            // The product's Id becomes ProductId, and its unit-of-measure fields fill the line's
            // base unit-of-measure fields.
            this.CreateMap<ProductDto, CartLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));

            // Id and CustomProperties are not taken from the order. VmiLocationName is an empty
            // string when the order has no VmiLocation.
            this.CreateMap<CustomerOrder, OrderHistory>()
                .ForMember(x => x.Id, y => y.Ignore())
                .ForMember(x => x.CustomProperties, y => y.Ignore())
                .ForMember(x => x.VmiLocationName, y => y.MapFrom(x => x.VmiLocation != null ? x.VmiLocation.Name : string.Empty));
            // As with the order map, the history line does not take the order line's Id or
            // CustomProperties.
            this.CreateMap<OrderLine, OrderHistoryLine>()
                .ForMember(x => x.Id, y => y.Ignore())
                .ForMember(x => x.CustomProperties, y => y.Ignore());
        }
    }
}
