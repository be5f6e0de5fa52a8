/*
 * Declares AutoMapper maps between order API models, data entities and service DTOs. AutoMapper
 * maps members with matching names by convention, so only renamed or skipped members are
 * configured here.
 */
using AutoMapper;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Dtos;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.WebApi.V1.ApiModels;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class OrderMapperProfile : Profile
    {
        public OrderMapperProfile()
        {
            CreateMap<OrderCollectionParameter, GetOrderCollectionParameter>()
                .ForMember(x => x.CustomerPO, y => y.MapFrom(x => x.PoNumber))
                .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page));
            
            CreateMap<Shipment, ShipmentDto>();
            CreateMap<ShipmentPackage, ShipmentPackageDto>();
            CreateMap<ShipmentPackageLine, ShipmentPackageLineDto>();
            
            // Entity fields prefixed BT and ST fill the BillTo and ShipTo properties. OrderLines
            // is ignored, so this map leaves the order lines unset.
            CreateMap<OrderHistory, OrderModel>()
                .ForMember(x => x.BillToCity, o => o.MapFrom(s => s.BTCity))
                .ForMember(x => x.BillToPostalCode, o => o.MapFrom(s => s.BTPostalCode))
                .ForMember(x => x.BillToState, o => o.MapFrom(s => s.BTState))
                .ForMember(x => x.ShipToCity, o => o.MapFrom(s => s.STCity))
                .ForMember(x => x.ShipToPostalCode, o => o.MapFrom(s => s.STPostalCode))
                .ForMember(x => x.ShipToState, o => o.MapFrom(s => s.STState))
                .ForMember(x => x.OrderLines, opt => opt.Ignore());
            
            CreateMap<OrderHistoryTax, OrderHistoryTaxDto>();
            
            // The product DTO's Id fills ProductId on the line model.
            CreateMap<Catalog.Services.Dtos.ProductDto, OrderLineModel>()
                .ForMember(x => x.ProductId, o => o.MapFrom(s => s.Id));

            CreateMap<OrderHistoryLine, OrderLineModel>();
            
            CreateMap<RmaModel, AddRmaParameter>();

            CreateMap<OrderStatusMapping, OrderStatusMappingModel>();
        }
    }
}
