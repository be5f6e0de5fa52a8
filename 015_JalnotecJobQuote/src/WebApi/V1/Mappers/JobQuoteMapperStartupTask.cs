/*
 * Registers AutoMapper maps on the static Mapper, linking cart and order entities, cart service
 * results, job quote service parameters and results, and the job quote and cart API models. Run
 * calls each private method once, and each method registers one or two source-to-destination pairs
 * on the shared static configuration. Together the maps let cart results become job quote results
 * and then job quote models, and let models flow back into update parameters and cart line DTOs.
 * Any destination member not set by ForMember is filled by AutoMapper's name matching.
 */
namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    using System.Diagnostics.CodeAnalysis;
    using AutoMapper;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Extensions;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Data.Entities;
    using WebApiModel = Jalnotec.Cart.WebApi.V1.ApiModels;

    /// <summary>
    /// The order attribute sets where this task runs among the other startup tasks; a Mapper.Map
    /// call for these pairs needs this task to have run first.
    /// </summary>
    [BootStrapperOrder(99)]
    [ExcludeFromCodeCoverage]
    public class JobQuoteMapperStartupTask : IStartupTask
    {
        public void Run()
        {
            this.CreateJobQuoteMap();
            this.CreateJobQuoteCollectionMap();
            this.UpdateJobQuoteParameterMap();
            this.UpdateJobQuoteResultMap();
            this.CreateJobQuoteLineMap();
            this.CreateOrderSummaryMap();
            this.CreateCartLineMap();
            this.CreateProductMap();
            this.GetCartResultMap();
            this.GetCartLineResultMap();
            this.CreateJobQuoteToCartLineDtoMap();
        }

        private void CreateProductMap()
        {
            // Renames product fields for a quote line: ProductDto.Id becomes ProductId, and the
            // unit of measure fields become the base unit of measure fields.
            Mapper.CreateMap<ProductDto, JobQuoteLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));
        }

        private void CreateCartLineMap()
        {
            Mapper.CreateMap<OrderLine, CartLineModel>();
        }

        private void CreateOrderSummaryMap()
        {
            // BillTo and ShipTo are ignored, and flat display strings are filled instead. A
            // missing ShipTo, Customer or Salesperson yields an empty string, so an order with no
            // salesperson gets SalespersonName "". JobName comes from CustomerReference1.
            Mapper.CreateMap<CustomerOrder, JobQuoteModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.QuoteExpirationDate))
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.OrderNumber, y => y.MapFrom(x => x.OrderNumber))
                .ForMember(x => x.StatusDisplay, y => y.MapFrom(x => x.StatusDisplay))
                .ForMember(x => x.ShipToFullAddress, y => y.MapFrom(x => x.ShipTo == null ? string.Empty : x.ShipTo.FullAddress))
                .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.Customer == null ? string.Empty : x.Customer.CustomerName))
                .ForMember(x => x.SalespersonName, y => y.MapFrom(x => x.Salesperson != null ? x.Salesperson.Name : string.Empty))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.CustomerReference1));
        }

        private void CreateJobQuoteLineMap()
        {
            // MaxQty is 0 when the line has no OrderLineRfq. ShortDescription is read through the
            // line's Product.
            Mapper.CreateMap<OrderLine, JobQuoteLineModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.MaxQty, y => y.MapFrom(x => x.OrderLineRfq == null ? 0m : x.OrderLineRfq.MaxQty))
                .ForMember(x => x.ShortDescription, y => y.MapFrom(x => x.Product.ShortDescription));
        }

        private void CreateJobQuoteCollectionMap()
        {
            Mapper.CreateMap<JobQuoteCollectionParameter, GetJobQuoteCollectionParameter>();
            Mapper.CreateMap<GetJobQuoteCollectionResult, JobQuoteCollectionModel>();
        }

        private void CreateJobQuoteMap()
        {
            Mapper.CreateMap<GetJobQuoteResult, JobQuoteModel>();
        }

        private void GetCartResultMap()
        {
            // Expiration date, job name and currency symbol are taken from the nested Cart and its
            // Currency, and the other members are matched by name.
            Mapper.CreateMap<GetCartResult, GetJobQuoteResult>()
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.Cart.QuoteExpirationDate))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.Cart.CustomerReference1))
                .ForMember(x => x.CurrencySymbol, y => y.MapFrom(x => x.Cart.Currency.CurrencySymbol));
        }

        private void GetCartLineResultMap()
        {
            // Both ids come from nested objects: the quote id from the parent cart result's Cart,
            // and the line id from CartLine.
            Mapper.CreateMap<GetCartLineResult, GetJobQuoteLineResult>()
                .ForMember(x => x.JobQuoteId, y => y.MapFrom(x => x.GetCartResult.Cart.Id))
                .ForMember(x => x.JobQuoteLineId, y => y.MapFrom(x => x.CartLine.Id));
        }

        private void CreateJobQuoteToCartLineDtoMap()
        {
            // The model's Id becomes OrderLineId, so the resulting cart line DTO refers back to
            // the quote's order line.
            Mapper.CreateMap<JobQuoteLineModel, CartLineDto>()
                .ForMember(x => x.OrderLineId, y => y.MapFrom(x => x.Id));
        }

        private void UpdateJobQuoteParameterMap()
        {
            // JobQuoteId is passed through the ToGuid extension, so the update parameter carries a
            // Guid.
            Mapper.CreateMap<JobQuoteModel, UpdateJobQuoteParameter>()
                .ForMember(x => x.JobQuoteId, y => y.MapFrom(x => x.JobQuoteId.ToGuid()));
        }

        private void UpdateJobQuoteResultMap()
        {
            Mapper.CreateMap<UpdateJobQuoteResult, JobQuoteModel>();
        }
    }
}
