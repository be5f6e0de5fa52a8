/*
 * Registers, at startup, the object maps the cart web API uses: request parameters to service
 * parameters, service results and entities to API models, and submitted orders to order history.
 * Each map is added to StaticMapper, aliased here as Mapper, and StaticMapper.Apply is called once
 * after all of them. Some maps rename members, such as CustomerPO to PoNumber, or guard against
 * null members; the rest rely on matching member names alone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using ProductPriceDto = Jalnotec.Core.Plugins.Pricing.ProductPriceDto;
using AutoMapper;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    [ExcludeFromCodeCoverage]
    [BootStrapperOrder(99)]
    public class CartMapperStartupTask : IStartupTask, IDependency
    {
        /// <summary>
        /// Only registers maps and calls Apply; app and config are not used.
        /// </summary>
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            Mapper.CreateMap<CartCollectionParameter, GetCartCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.Page));

            Mapper.CreateMap<GetCartSettingsResult, CartSettingsModel>();

            Mapper.CreateMap<GetCartCollectionResult, CartCollectionModel>();

            Mapper.CreateMap<Carrier, CarrierDto>();

            Mapper.CreateMap<ShipVia, ShipViaDto>();

            Mapper.CreateMap<GetCartResult, CartModel>();

            Mapper.CreateMap<CustomerOrder, CartModel>()
                .ForMember(x => x.OrderDate, y => y.MapFrom(x => x.Id == Guid.Empty ? (DateTime?)null : x.OrderDate.DateTime))
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.ShipToLabel, y => y.MapFrom(x => x.ShipTo == null ? string.Empty : x.ShipTo.CustomerSequence + " " + x.ShipTo.FullName()))
                .ForMember(x => x.PoNumber, y => y.MapFrom(x => x.CustomerPO))
                .ForMember(x => x.ApproverReason, y => y.MapFrom(x => x.ApproverMessage))
                .ForMember(x => x.Carrier, y => y.MapFrom(x => x.ShipVia == null ? null : x.ShipVia.Carrier))
                .ForMember(x => x.LineCount, y => y.MapFrom(x => x.OrderLines.Count))
                .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty));

            // The cart's tax rows (DualRate's state taxes), as 048's profile maps them; the mapper formats TaxAmountDisplay.
            Mapper.CreateMap<CustomerOrderTax, CustomerOrderTaxDto>();

            // CartLineModel also has a map below from ProductDto, which sends the product's Id to
            // ProductId and its unit fields to the base unit fields, and leaves Pricing unset.
            Mapper.CreateMap<OrderLine, CartLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));

            Mapper.CreateMap<OrderLine, ProductPriceDto>();

            Mapper.CreateMap<ProductDto, CartLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay))
                .ForMember(x => x.Pricing, y => y.Ignore());

            // The order history that a submitted order makes (CreateOrderHistory), as 048's profile maps it.
            Mapper.CreateMap<CustomerOrder, OrderHistory>()
                .ForMember(x => x.Id, y => y.Ignore())
                .ForMember(x => x.CustomProperties, y => y.Ignore())
                .ForMember(x => x.VmiLocationName, y => y.MapFrom(x => x.VmiLocation != null ? x.VmiLocation.Name : string.Empty));
            // Both history maps ignore Id and CustomProperties, so neither copies the order's or
            // line's Id into the history records.
            Mapper.CreateMap<OrderLine, OrderHistoryLine>()
                .ForMember(x => x.Id, y => y.Ignore())
                .ForMember(x => x.CustomProperties, y => y.Ignore());
            StaticMapper.Apply();
        }
    }
}
