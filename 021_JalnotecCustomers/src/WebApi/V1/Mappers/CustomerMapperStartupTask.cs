/*
 * Registers AutoMapper maps between customer entities, Web API models and service parameters at
 * startup, then applies them through the static mapper. One Customer entity feeds both the bill-to
 * and ship-to models, and each model is flattened into add and update parameters that carry only
 * state and country ids.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    /// <summary>
    /// The attribute sets where this task falls in the bootstrapper's run order.
    /// </summary>
    [BootStrapperOrder(99)]
    [ExcludeFromCodeCoverage]
    public class CustomerMapperStartupTask : IStartupTask, IDependency
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Entity property names differ from the model's, so state, country and cost code title
            // are mapped explicitly; ShipTos and CostCodes get no value from this map.
            Mapper.CreateMap<Customer, BillToModel>()
                .ForMember(x => x.State, y => y.MapFrom(x => x.CustomerState))
                .ForMember(x => x.Country, y => y.MapFrom(x => x.CustomerCountry))
                .ForMember(x => x.CostCodeTitle, y => y.MapFrom(x => x.CostCodeDescription))
                .ForMember(x => x.ShipTos, y => y.Ignore())
                .ForMember(x => x.CostCodes, y => y.Ignore());
            // Add and update parameters hold only ids, taken from the model's nested State and
            // Country objects.
            Mapper.CreateMap<BillToModel, AddBillToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id));
            Mapper.CreateMap<BillToModel, UpdateBillToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id));

            Mapper.CreateMap<Customer, ShipToModel>()
                .ForMember(x => x.State, y => y.MapFrom(x => x.CustomerState))
                .ForMember(x => x.Country, y => y.MapFrom(x => x.CustomerCountry));
            Mapper.CreateMap<ShipToModel, AddShipToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id));
            Mapper.CreateMap<ShipToModel, UpdateShipToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id));

            Mapper.CreateMap<CustomerCostCode, CostCodeModel>();
            // Mapper is an alias for StaticMapper, so this applies the maps declared above and
            // comes after the last CreateMap call.
            StaticMapper.Apply();
        }
    }
}
