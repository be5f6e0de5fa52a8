/*
 * AutoMapper profile that registers the job quote conversions. An incoming JobQuoteModel becomes
 * an UpdateJobQuoteParameter, and service results and CustomerOrder entities map back to
 * JobQuoteModel. Cart results and cart line results map up into their job quote forms.
 */
using AutoMapper;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.Extensions;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;
using Jalnotec.JobQuote.WebApi.V1.ApiModels;
using System;
using Jalnotec.Data.Entities;
using UpdateCartResult = Jalnotec.Cart.Services.Results.UpdateCartResult;

namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    using AutoMapper.Configuration;

    public class JobQuoteMapperProfile : Profile
    {
        public JobQuoteMapperProfile()
        {
            this.CreateMap<GetJobQuoteResult, JobQuoteModel>();
            this.CreateMap<JobQuoteCollectionParameter, GetJobQuoteCollectionParameter>();
            this.CreateMap<GetJobQuoteCollectionResult, JobQuoteCollectionModel>();
            // The model's JobQuoteId goes through the ToGuid extension before it lands in the
            // parameter's Guid property.
            this.CreateMap<JobQuoteModel, UpdateJobQuoteParameter>()
                .ForMember(x => x.JobQuoteId, y => y.MapFrom(x => x.JobQuoteId.ToGuid()));
            this.CreateMap<UpdateJobQuoteResult, JobQuoteModel>();
            this.CreateMap<OrderLine, JobQuoteLineModel>();
            this.CreateMap<OrderLine, CartLineModel>();
            // A null QuoteExpirationDate becomes DateTime.MinValue; otherwise the offset is turned
            // into the server's local time, so 12:00+00:00 on a UTC+2 server yields 14:00. This
            // map leaves bill-to, ship-to, ship via and carrier unset, fills StatusDisplay from
            // Status and JobName from CustomerReference1.
            this.CreateMap<CustomerOrder, JobQuoteModel>()
                .ForMember(x => x.ExpirationDate, y => y.MapFrom(x => x.QuoteExpirationDate == null ? DateTime.MinValue : x.QuoteExpirationDate.Value.LocalDateTime))
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.ShipVia, y => y.Ignore())
                .ForMember(x => x.Carrier, y => y.Ignore())
                .ForMember(x => x.OrderNumber, y => y.MapFrom(x => x.OrderNumber))
                .ForMember(x => x.StatusDisplay, y => y.MapFrom(x => x.Status))
                .ForMember(x => x.JobName, y => y.MapFrom(x => x.CustomerReference1));
            // Product data fills a line model: Id becomes ProductId and the unit of measure fields
            // become the base unit of measure fields.
            this.CreateMap<ProductDto, JobQuoteLineModel>()
                .ForMember(x => x.ProductId, y => y.MapFrom(x => x.Id))
                .ForMember(x => x.BaseUnitOfMeasure, y => y.MapFrom(x => x.UnitOfMeasure))
                .ForMember(x => x.BaseUnitOfMeasureDisplay, y => y.MapFrom(x => x.UnitOfMeasureDisplay));
            this.CreateMap<GetCartResult, GetJobQuoteResult>();
            // The line identifier comes from the nested CartLine's Id.
            this.CreateMap<GetCartLineResult, GetJobQuoteLineResult>().ForMember(x => x.JobQuoteLineId, y => y.MapFrom(x => x.CartLine.Id));
            // On the way back, the line model's Id becomes the DTO's OrderLineId.
            this.CreateMap<JobQuoteLineModel, CartLineDto>().ForMember(x => x.OrderLineId, y => y.MapFrom(x => x.Id));
        }
    }
}
