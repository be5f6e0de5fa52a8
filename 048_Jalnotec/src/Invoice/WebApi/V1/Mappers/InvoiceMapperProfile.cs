/*
 * Registers the AutoMapper maps for the invoice API. It maps list query parameters to the service
 * parameter, invoice history entities to the API model, and tax, product and line types onto their
 * DTO or model counterparts. Members with matching names map by convention, so only renamed or
 * skipped members are listed.
 */
namespace Jalnotec.Invoice.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Dtos;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.WebApi.V1.ApiModels;

    public class InvoiceMapperProfile : Profile
    {
        public InvoiceMapperProfile()
        {
            this.CreateMap<InvoiceCollectionParameter, GetInvoiceCollectionParameter>()
                .ForMember(x => x.CustomerPO, y => y.MapFrom(x => x.PoNumber))
                .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page));

            // Bill-to and ship-to address fields are renamed from their short entity names. Lines
            // are skipped because GetInvoiceMapper builds them from line results.
            this.CreateMap<InvoiceHistory, InvoiceModel>()
                .ForMember(x => x.BillToCity, y => y.MapFrom(x => x.BTCity))
                .ForMember(x => x.BillToState, y => y.MapFrom(x => x.BTState))
                .ForMember(x => x.BillToPostalCode, y => y.MapFrom(x => x.BTPostalCode))
                .ForMember(x => x.ShipToCity, y => y.MapFrom(x => x.STCity))
                .ForMember(x => x.ShipToState, y => y.MapFrom(x => x.STState))
                .ForMember(x => x.ShipToPostalCode, y => y.MapFrom(x => x.STPostalCode))
                .ForMember(x => x.InvoiceLines, y => y.Ignore());
            this.CreateMap<InvoiceHistoryTax, InvoiceHistoryTaxDto>();
            this.CreateMap<ProductDto, InvoiceLineModel>();
            this.CreateMap<InvoiceHistoryLine, InvoiceLineModel>();
        }
    }
}
