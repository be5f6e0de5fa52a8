/*
 * Registers AutoMapper maps at bootstrap and then applies them through StaticMapper. The maps run
 * from API request models to service parameters, from entities to DTOs, and from order entities
 * and product DTOs to API order models.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Dtos;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    [ExcludeFromCodeCoverage]
    [BootStrapperOrder(99)]
    [DependencyName("OrderMapperStartupTask")]
    public class OrderMapperStartupTask : IStartupTask, IDependency
    {
        [ExcludeFromCodeCoverage]
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Page uses CurrentPage when it has a value and falls back to Page otherwise. With
            // CurrentPage null and Page 3, the result is 3.
            Mapper.CreateMap<OrderCollectionParameter, GetOrderCollectionParameter>()
                .ForMember(x => x.CustomerPO, y => y.MapFrom(x => x.PoNumber))
                .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page));

            Mapper.CreateMap<Shipment, ShipmentDto>();
            Mapper.CreateMap<ShipmentPackage, ShipmentPackageDto>();

            // Renames the BT and ST address fields to their bill-to and ship-to names. OrderLines
            // is ignored, so this map leaves it unset.
            Mapper.CreateMap<OrderHistory, OrderModel>()
                .ForMember(x => x.BillToCity, y => y.MapFrom(x => x.BTCity))
                .ForMember(x => x.BillToPostalCode, y => y.MapFrom(x => x.BTPostalCode))
                .ForMember(x => x.BillToState, y => y.MapFrom(x => x.BTState))
                .ForMember(x => x.ShipToCity, y => y.MapFrom(x => x.STCity))
                .ForMember(x => x.ShipToPostalCode, y => y.MapFrom(x => x.STPostalCode))
                .ForMember(x => x.ShipToState, y => y.MapFrom(x => x.STState))
                .ForMember(x => x.OrderLines, y => y.Ignore());

            // Both product DTOs and history lines map onto OrderLineModel, and the product's Id
            // becomes ProductId.
            Mapper.CreateMap<ProductDto, OrderLineModel>().ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id));
            Mapper.CreateMap<OrderHistoryLine, OrderLineModel>();

            Mapper.CreateMap<RmaModel, AddRmaParameter>();
            // Runs last, after every map above has been declared.
            StaticMapper.Apply();
        }
    }
}
