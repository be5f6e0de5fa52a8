/*
 * AutoMapper profile that converts between the quote (request-for-quote) API models, the
 * service-layer parameters, DTOs and results, and the data entities. Inbound maps turn API
 * parameters into service parameters, parsing string ids into Guids and shifting dates to UTC.
 * Outbound maps build API models from CustomerOrder and OrderLine entities, cart results and
 * pricing DTOs. Every map is declared in the constructor, so all of them exist once the profile is
 * added to a mapper configuration. Members not configured here are matched by name, following
 * AutoMapper convention.
 */
using System;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    using Jalnotec.Customers.WebApi.V1.ApiModels;

    /// <summary>
    /// Holds only map definitions and no runtime state.
    /// </summary>
    public class QuoteMapperProfile : AutoMapper.Profile
    {
        public QuoteMapperProfile()
        {
            // Page prefers StartPage when it has a value. For example, StartPage 3 with Page 1
            // yields Page 3, and a null StartPage falls back to Page.
            CreateMap<QuoteCollectionParameter, GetQuoteCollectionParameter>()
                .ForMember(x => x.UserProfileId, y => y.MapFrom(x => x.UserId))
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));

            // new Guid(x.Id) throws if Id is not a well-formed Guid string.
            CreateMap<QuoteLineModel, QuoteLineDto>()
                .ForMember(x => x.OrderLineId, y => y.MapFrom(x => new Guid(x.Id)));

            // OrderDate becomes null when the order's Id is Guid.Empty. The two dates are
            // converted to the server's local time. The address, ship-via and carrier members are
            // left unset by this map. ShipToFullAddress uses the warehouse address when
            // FulfillmentMethod equals PickUp, ignoring case, and otherwise uses ShipTo. JobName
            // comes from CustomerReference1, and IsJobQuote is true only for the exact Type "Job".
            CreateMap<CustomerOrder, QuoteModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.OrderDate, y => y.MapFrom(x => x.Id == Guid.Empty ? null : (DateTime?)x.OrderDate.LocalDateTime))
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.QuoteExpirationDate == null ? null : (DateTime?)x.QuoteExpirationDate.Value.LocalDateTime))
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.ShipVia, y => y.Ignore())
                .ForMember(x => x.Carrier, y => y.Ignore())
                .ForMember(x => x.QuoteNumber, y => y.MapFrom(x => x.OrderNumber))
                .ForMember(x => x.UserName, y => y.MapFrom(x => x.PlacedByUserProfile != null ? x.PlacedByUserProfile.UserName : string.Empty))
                .ForMember(x => x.InitiatedByUserName, y => y.MapFrom(x => x.InitiatedByUserProfile != null ? x.InitiatedByUserProfile.UserName : string.Empty))
                .ForMember(x => x.StatusDisplay, y => y.MapFrom(x => x.Status))
                .ForMember(x => x.TypeDisplay, y => y.MapFrom(x => x.Type))
                .ForMember(x => x.ShipToFullAddress, y => y.MapFrom(x => x.FulfillmentMethod.EqualsIgnoreCase(global::Jalnotec.Core.Interfaces.EnumTypes.FulfillmentMethod.PickUp.ToString()) ? x.GetWarehouseFullAddress() : x.ShipTo.FullAddress()))
                .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.Customer.FullName()))
                .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.CustomerReference1))
                .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Type == "Job"));

            // MaxQty falls back to zero when the line has no OrderLineRfq record.
            CreateMap<OrderLine, QuoteLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.MaxQty, y => y.MapFrom(x => x.OrderLineRfq == null ? decimal.Zero : x.OrderLineRfq.MaxQty))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));

            // Reads quote-specific fields from the nested Cart. BillTo and ShipTo are built from
            // Cart.Customer and Cart.ShipTo through whatever maps are configured for those types.
            CreateMap<GetCartResult, QuoteModel>()
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.Cart.QuoteExpirationDate == null ? null : (DateTime?)x.Cart.QuoteExpirationDate.Value.LocalDateTime))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.Cart.CustomerReference1))
                .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Cart.Type == "Job"))
                .ForMember(x => x.BillTo, y => y.MapFrom(x => x.Cart.Customer))
                .ForMember(x => x.ShipTo, y => y.MapFrom(x => x.Cart.ShipTo));

            CreateMap<OrderLine, ProductPriceDto>();

            CreateMap<ProductDto, CartLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));

            CreateMap<ProductDto, QuoteLineModel>()
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));

            CreateMap<MessageModel, AddMessageParameter>();
            CreateMap<RfqMessageDto, MessageModel>();

            // Value is stored as its ToString() text.
            CreateMap<CalculationMethodDto, CalculationMethod>()
                .ForMember(x => x.Value, y => y.MapFrom(x => x.Value.ToString()));

            // ExpirationDate is converted with ToUniversalTime and given a zero offset, which
            // matches the UTC kind that ToUniversalTime returns. For example, 10:00 local at UTC+2
            // becomes 08:00 +00:00.
            CreateMap<QuoteParameter, UpdateQuoteParameter>()
                .ForMember(x => x.QuoteId, y => y.MapFrom(x => new Guid(x.QuoteId)))
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.ExpirationDate == null ? null : (DateTimeOffset?)new DateTimeOffset(x.ExpirationDate.Value.ToUniversalTime(), TimeSpan.Zero)));

            // QuoteId is not copied from the incoming parameter, so it stays unset by this map.
            CreateMap<QuoteParameter, AddQuoteParameter>()
                .ForMember(x => x.QuoteId, y => y.Ignore());

            // The following maps rely only on members with matching names.
            CreateMap<OrderLine, QuoteLineDto>();
            CreateMap<Salesperson, SalespersonModel>();
            CreateMap<GetCartResult, GetQuoteResult>();
            CreateMap<GetCartLineResult, GetQuoteLineResult>();
            CreateMap<PricingRfqDto, PricingRfqModel>();

            // StartQty and StartQtyDisplay are both filled from BreakQty, so the display member
            // gets the raw quantity converted to its type.
            CreateMap<BreakPriceDto, BreakPriceRfqModel>()
                .ForMember(x => x.Price, y => y.MapFrom(x => x.BreakPrice))
                .ForMember(x => x.PriceDispaly, y => y.MapFrom(x => x.BreakPriceDisplay))
                .ForMember(x => x.StartQty, y => y.MapFrom(x => x.BreakQty))
                .ForMember(x => x.StartQtyDisplay, y => y.MapFrom(x => x.BreakQty));
            
            CreateMap<OrderLine, GetQuoteLineResult>();
            // Renames Price and PriceDisplay to the break-price members; other members map by
            // name.
            CreateMap<ProductPrice, BreakPriceDto>()
                .ForMember(x => x.BreakPrice, y => y.MapFrom(x => x.Price))
                .ForMember(x => x.BreakPriceDisplay, y => y.MapFrom(x => x.PriceDisplay));

            CreateMap<CartModel, QuoteModel>();

            // Quotes is left unset by this map.
            CreateMap<GetQuoteCollectionResult, QuoteCollectionModel>()
                .ForMember(x => x.Quotes, y => y.Ignore());
            
            // Settings map copies same-named members only.
            CreateMap<GetQuoteSettingsResult, QuoteSettingsModel>();
        }
    }
}
