/*
 * Defines the AutoMapper conversions between the quote API models, the cart and catalog results
 * and the data entities that the quote endpoints use. Every map is registered in one Configure
 * pass. Members not listed in a map are filled by AutoMapper's match on equal names. The explicit
 * rules rename fields, parse string ids into Guids, shift dates between UTC and server-local time
 * and leave some members unset.
 */
namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    using System;

    using AutoMapper;

    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Message;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebApi.V1.ApiModels;

    public class QuoteMapperProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to a configuration, so every map here
        /// exists before any Map call.
        /// </summary>
        protected override void Configure()
        {
            // Page prefers StartPage when it has a value: StartPage 3 with Page 1 gives 3, and a
            // null StartPage falls back to Page.
            this.CreateMap<QuoteCollectionParameter, GetQuoteCollectionParameter>()
                .ForMember(x => x.UserProfileId, y => y.MapFrom(x => x.UserId))
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));

            // new Guid throws when Id is null or not in a Guid format, so a bad line id fails the
            // whole mapping.
            this.CreateMap<QuoteLineModel, QuoteLineDto>()
                .ForMember(x => x.OrderLineId, y => y.MapFrom(x => new Guid(x.Id)));

            // BillTo, ShipTo, ShipVia and Carrier are ignored here, so they stay at their defaults
            // unless the caller sets them after mapping.
            this.CreateMap<CustomerOrder, QuoteModel>()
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
                .ForMember(x => x.ShipToFullAddress, y => y.MapFrom(x => x.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUpInStore.ToString()) ? x.GetWarehouseFullAddress() : x.ShipTo.FullAddress()))
                .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.Customer.FullName()))
                .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.CustomerReference1))
                .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Type == "Job"));

            // MaxQty falls back to 0 when the line has no OrderLineRfq record.
            this.CreateMap<OrderLine, QuoteLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.MaxQty, y => y.MapFrom(x => x.OrderLineRfq != null ? x.OrderLineRfq.MaxQty : 0))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));

            // A null expiration stays null. Otherwise the local DateTime is turned back into a
            // DateTimeOffset, which carries the server's local offset.
            this.CreateMap<GetCartResult, QuoteModel>()
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.Cart.QuoteExpirationDate == default(DateTimeOffset?) ? (DateTimeOffset?)null : (DateTimeOffset)x.Cart.QuoteExpirationDate.Value.LocalDateTime))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.Cart.CustomerReference1))
                .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Cart.Type == "Job"))
                .ForMember(x => x.BillTo, y => y.MapFrom(x => x.Cart.Customer))
                .ForMember(x => x.ShipTo, y => y.MapFrom(x => x.Cart.ShipTo));

            this.CreateMap<OrderLine, ProductPriceDto>();

            this.CreateMap<ProductDto, CartLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));

            this.CreateMap<ProductDto, QuoteLineModel>()
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));

            this.CreateMap<MessageModel, AddMessageParameter>();
            this.CreateMap<RfqMessageDto, MessageModel>();

            this.CreateMap<CalculationMethodDto, CalculationMethod>()
                .ForMember(x => x.Value, y => y.MapFrom(x => x.Value.ToString()));

            // QuoteId parsing throws on a malformed id. ToUniversalTime treats an Unspecified date
            // as local, so 10:00 on a UTC+2 server becomes 08:00 with a zero offset.
            this.CreateMap<QuoteParameter, UpdateQuoteParameter>()
                .ForMember(x => x.QuoteId, y => y.MapFrom(x => new Guid(x.QuoteId)))
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.ExpirationDate == null ? (DateTimeOffset?)null : new DateTimeOffset(x.ExpirationDate.Value.ToUniversalTime(), TimeSpan.Zero)));

            // QuoteId is ignored, so the add parameter keeps its default id.
            this.CreateMap<QuoteParameter, AddQuoteParameter>()
                .ForMember(x => x.QuoteId, y => y.Ignore());

            this.CreateMap<OrderLine, QuoteLineDto>();
            this.CreateMap<Salesperson, SalespersonModel>();

            this.CreateMap<GetCartResult, GetQuoteResult>();
            this.CreateMap<GetCartLineResult, GetQuoteLineResult>();
            this.CreateMap<PricingRfqDto, PricingRfqModel>();

            // Break quantities and prices are renamed onto the RFQ model, and both StartQty and
            // StartQtyDisplay are filled from BreakQty.
            this.CreateMap<BreakPriceDto, BreakPriceRfqModel>()
                .ForMember(x => x.Price, y => y.MapFrom(x => x.BreakPrice))
                .ForMember(x => x.PriceDispaly, y => y.MapFrom(x => x.BreakPriceDisplay))
                .ForMember(x => x.StartQty, y => y.MapFrom(x => x.BreakQty))
                .ForMember(x => x.StartQtyDisplay, y => y.MapFrom(x => x.BreakQty));

            this.CreateMap<OrderLine, GetQuoteLineResult>();
            // Together with the map above, this lets a ProductPrice reach BreakPriceRfqModel
            // through BreakPriceDto.
            this.CreateMap<ProductPrice, BreakPriceDto>()
                .ForMember(x => x.BreakPrice, y => y.MapFrom(x => x.Price))
                .ForMember(x => x.BreakPriceDisplay, y => y.MapFrom(x => x.PriceDisplay));

            this.CreateMap<CartModel, QuoteModel>();

            // Quotes is ignored, so the collection model's list is left for the caller to fill.
            this.CreateMap<GetQuoteCollectionResult, QuoteCollectionModel>()
                .ForMember(x => x.Quotes, y => y.Ignore());

            this.CreateMap<GetQuoteSettingsResult, QuoteSettingsModel>();
        }
    }
}
