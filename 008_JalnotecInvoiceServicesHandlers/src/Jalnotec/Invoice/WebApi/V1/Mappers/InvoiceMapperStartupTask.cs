/*
 * Registers AutoMapper maps for the invoice web API at startup: one from incoming invoice
 * collection query parameters to the service-layer parameter object, and others from stored
 * invoice history rows, their lines and product data to the API invoice models. Run creates the
 * maps through the StaticMapper alias and then calls StaticMapper.Apply.
 */
namespace Jalnotec.Invoice.WebApi.V1.Mappers
{
    using AutoMapper;
    using System.Web.Http;
    using Owin;
    using Jalnotec.Core.WebApi.Extensions;
    using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.WebApi.V1.ApiModels;

    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    ///     Map Invoice domain models
    /// </summary>
    [BootStrapperOrder(99)]
    [DependencyName("InvoiceMapperStartupTask")]
    [ExcludeFromCodeCoverage]
    public class InvoiceMapperStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {this.MapInvoiceCollectionParameters();
            this.MapInvoiceHistoryToInvoiceModel();
            // Apply is called only after both mapping methods have created their maps.
            StaticMapper.Apply();
        }

#region Private Methods

        /// <summary>
        ///     Map the invoice collection parameters
        /// </summary>
        private void MapInvoiceCollectionParameters()
        {
            // CurrentPage wins over Page when it has a value: CurrentPage 3 with Page 1 gives Page
            // 3, and a null CurrentPage gives Page 1.
            Mapper.CreateMap<InvoiceCollectionParameter, GetInvoiceCollectionParameter>()
                  .ForMember(x => x.Page, y => y.MapFrom(x => x.CurrentPage ?? x.Page))
                  .ForMember(x => x.CustomerPO, y => y.MapFrom(x => x.PoNumber));
        }

        private void MapInvoiceHistoryToInvoiceModel()
        {
            // The BT and ST prefixed columns are renamed to the BillTo and ShipTo fields.
            // InvoiceLines is ignored, so this map leaves the lines to be filled separately.
            Mapper.CreateMap<InvoiceHistory, InvoiceModel>()
                  .ForMember(x => x.BillToCity, y => y.MapFrom(x => x.BTCity))
                  .ForMember(x => x.BillToState, y => y.MapFrom(x => x.BTState))
                  .ForMember(x => x.BillToPostalCode, y => y.MapFrom(x => x.BTPostalCode))
                  .ForMember(x => x.ShipToCity, y => y.MapFrom(x => x.STCity))
                  .ForMember(x => x.ShipToState, y => y.MapFrom(x => x.STState))
                  .ForMember(x => x.ShipToPostalCode, y => y.MapFrom(x => x.STPostalCode))
                  .ForMember(x => x.Id, y => y.MapFrom(x => x.Id))
                  .ForMember(x => x.InvoiceLines, y => y.Ignore());
            // This map has no member rules, so it relies on matching member names alone.
            Mapper.CreateMap<Catalog.Services.Dtos.ProductDto, InvoiceLineModel>();

            Mapper.CreateMap<InvoiceHistoryLine, InvoiceLineModel>()
                  .ForMember(x => x.Id, y => y.MapFrom(x => x.Id));
        }
#endregion
    }
}
