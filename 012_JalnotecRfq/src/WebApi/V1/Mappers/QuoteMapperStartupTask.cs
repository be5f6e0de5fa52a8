/*
 * Registers AutoMapper type maps on the static Mapper that convert quote, cart, message and
 * pricing data between API models, service parameters, results and DTOs, and data entities.
 * Members not named in a ForMember call are filled by AutoMapper's name-matching convention; the
 * ForMember calls rename, derive, null-guard or ignore the rest. Because all maps live in the
 * static configuration, Mapper.Map calls for these type pairs depend on Run having executed first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    [ExcludeFromCodeCoverage]
    [BootStrapperOrder(99)]
    public class QuoteMapperStartupTask : IStartupTask, IDependency
    {
        /// <summary>
        /// Run only registers maps and converts no data itself; each CreateMap call adds one
        /// source-to-destination pair.
        /// </summary>
        public void Run()
        {
            // mapping for api

            #region Ajax
            // quoteList
            Mapper.CreateMap<QuoteCollectionParameter, GetQuoteCollectionParameter>()
                   .ForMember(x => x.UserProfileId, y => y.MapFrom(x => x.UserId));
            #endregion

            #region API
            // MyDashboard
            Mapper.CreateMap<CustomerOrder, CartModel>();

            // Quote Action
            Mapper.CreateMap<QuoteLineModel, QuoteLineDto>()
                .ForMember(x => x.OrderLineId, y => y.MapFrom(x => new Guid(x.Id)));

            // OrderDate comes out null when the order Id is Guid.Empty, so an order that has no
            // identity yet shows no date. ShipToFullAddress and CustomerName fall back to empty
            // strings when the related record is null. IsJobQuote is true only when Type equals
            // "Job" exactly, in a case-sensitive comparison. BillTo and ShipTo are ignored here,
            // so they are left at their defaults.
            Mapper.CreateMap<CustomerOrder, QuoteModel>()
                   .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                   .ForMember(x => x.OrderDate, y => y.MapFrom(x => x.Id == Guid.Empty ? (DateTime?)null : x.OrderDate))
                   .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.QuoteExpirationDate))
                   .ForMember(x => x.BillTo, y => y.Ignore())
                   .ForMember(x => x.ShipTo, y => y.Ignore())
                   .ForMember(x => x.QuoteNumber, y => y.MapFrom(x => x.OrderNumber))
                   .ForMember(x => x.UserName, y => y.MapFrom(x => x.PlacedByUserName))
                   .ForMember(x => x.StatusDisplay, y => y.MapFrom(x => x.StatusDisplay))
                   .ForMember(x => x.ShipToFullAddress, y => y.MapFrom(x => x.ShipTo == null ? string.Empty : x.ShipTo.FullAddress))
                   .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.Customer == null ? string.Empty : x.Customer.CustomerName))
                   .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty))
                   .ForMember(x => x.JobName, y => y.MapFrom(x => x.CustomerReference1))
                   .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Type == "Job"))
                ;

            // GetQuoteCollection
            Mapper.CreateMap<GetQuoteCollectionResult, QuoteCollectionModel>();
            // GetQuote From Order
            Mapper.CreateMap<OrderLine, QuoteLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.MaxQty, y => y.MapFrom(x => x.OrderLineRfq == null ? 0 : x.OrderLineRfq.MaxQty))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));

            // Get quote from cart
            Mapper.CreateMap<OrderLine, QuoteLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.MaxQty, y => y.MapFrom(x => x.OrderLineRfq == null ? 0 : x.OrderLineRfq.MaxQty))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));
            // Unlike the CustomerOrder map, this map fills BillTo and ShipTo, taking them from the
            // result's Cart. The quote fields are pulled through the Cart property, because
            // GetCartResult does not carry them directly.
            Mapper.CreateMap<GetCartResult, QuoteModel>()
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.Cart.QuoteExpirationDate))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.Cart.CustomerReference1))
                .ForMember(x => x.IsJobQuote, y => y.MapFrom(x => x.Cart.Type == "Job"))
                .ForMember(x => x.BillTo, y => y.MapFrom(x => x.Cart.Customer))
                .ForMember(x => x.ShipTo, y => y.MapFrom(x => x.Cart.ShipTo));

            // Relies entirely on matching property names between OrderLine and ProductPriceDto.
            Mapper.CreateMap<OrderLine, ProductPriceDto>();

            // ProductDto names its unit fields without the Base prefix, so UnitOfMeasure and
            // UnitOfMeasureDisplay are copied into the line's base unit fields.
            Mapper.CreateMap<ProductDto, QuoteLineModel>()
                    .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                    .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay))
            ;

            // Message maps run in both directions: incoming models become add parameters, and
            // stored message results become models.
            Mapper.CreateMap<MessageModel, AddMessageParameter>();
            Mapper.CreateMap<GetRfqMessageResult, MessageModel>();


            Mapper.CreateMap<CalculationMethodDto, CalculationMethod>();

            // The string QuoteId is parsed with new Guid, which throws when the value is null or
            // is not in a GUID format.
            Mapper.CreateMap<QuoteParameter, UpdateQuoteParameter>()
                    .ForMember(x => x.QuoteId, y => y.MapFrom(x => new Guid(x.QuoteId)));
            // QuoteId is ignored, so adding a quote never parses the string and the parameter's
            // QuoteId keeps its default.
            Mapper.CreateMap<QuoteParameter, AddQuoteParameter>()
                    .ForMember(x => x.QuoteId, y => y.Ignore())
            ;

            Mapper.CreateMap<OrderLine, QuoteLineDto>();

            #endregion

            #region Services
            // for quote model
            Mapper.CreateMap<GetCartResult, GetQuoteResult>();
            // Line results map by name only, which matches the cart-to-quote mapping just above.
            Mapper.CreateMap<GetCartLineResult, GetQuoteLineResult>();

            #endregion

            #region for pricing
            // GetPricing
            Mapper.CreateMap<PricingRfqDto, PricingRfqModel>();

            Mapper.CreateMap<CalculationMethodDto, CalculationMethod>();

            // The Break-prefixed fields are renamed to the model's fields. For example, a break
            // with BreakQty 10 and BreakPrice 4.50 yields StartQty 10 and Price 4.50.
            // StartQtyDisplay is also taken from BreakQty.
            Mapper.CreateMap<BreakPriceDto, BreakPriceRfqModel>()
                    .ForMember(x => x.Price, y => y.MapFrom(x => x.BreakPrice))
                    .ForMember(x => x.PriceDispaly, y => y.MapFrom(x => x.BreakPriceDisplay))
                    .ForMember(x => x.StartQty, y => y.MapFrom(x => x.BreakQty))
                    .ForMember(x => x.StartQtyDisplay, y => y.MapFrom(x => x.BreakQty));

            Mapper.CreateMap<OrderLine, GetQuoteLineResult>();

            // Together with the map above, this forms a chain: ProductPrice.Price becomes
            // BreakPriceDto.BreakPrice, which then becomes BreakPriceRfqModel.Price.
            Mapper.CreateMap<ProductPrice, BreakPriceDto>()
                .ForMember(x => x.BreakPrice, y => y.MapFrom(x => x.Price))
                .ForMember(x => x.BreakPriceDisplay, y => y.MapFrom(x => x.PriceDisplay))
            ;
            #endregion
        }
    }
}
