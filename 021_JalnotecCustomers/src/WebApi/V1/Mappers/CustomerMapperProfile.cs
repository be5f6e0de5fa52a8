/*
 * Registers the object maps that turn Customer entities into bill-to and ship-to API models, turn
 * those models back into add and update parameters, and turn customer cost codes into cost-code
 * models. The entity-to-model maps leave State, Country and the nested lists unset, and
 * GetBillToMapper fills them itself.
 */
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Data.Entities.Extensions;

using AutoMapper;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class CustomerMapperProfile : Profile
    {
        protected override void Configure()
        {
            // Attention becomes ContactFullName, and CustomerName and FullAddress come from the
            // FullName() and FullAddress() extensions. State, Country, ShipTos and CostCodes are
            // ignored here, and GetBillToMapper.MapResult sets them afterwards.
            this.CreateMap<Jalnotec.Data.Entities.Customer, Jalnotec.Customers.WebApi.V1.ApiModels.BillToModel>().ForMember(x => x.ContactFullName, y => y.MapFrom<string>(x => x.Attention)).ForMember(x => x.CustomerName, y => y.MapFrom<string>(x => x.FullName())).ForMember(x => x.FullAddress, y => y.MapFrom<string>(x => x.FullAddress())).ForMember(x => x.CostCodeTitle, y => y.MapFrom<string>(x => x.CostCodeDescription)).ForMember(x => x.State, y => y.Ignore()).ForMember(x => x.Country, y => y.Ignore()).ForMember(x => x.ShipTos, y => y.Ignore()).ForMember(x => x.CostCodes, y => y.Ignore());
            // In the inbound direction the nested State and Country models collapse to their Id.
            // Attention falls back to ContactFullName, so a body with Attention null and
            // ContactFullName set yields that contact name as Attention.
            this.CreateMap<Jalnotec.Customers.WebApi.V1.ApiModels.BillToModel, Jalnotec.Customers.Services.Parameters.AddBillToParameter>().ForMember(x => x.StateId, y => y.MapFrom<string>(x => x.State.Id)).ForMember(x => x.CountryId, y => y.MapFrom<string>(x => x.Country.Id)).ForMember(x => x.Attention, y => y.MapFrom<string>(x => x.Attention ?? x.ContactFullName));
            this.CreateMap<Jalnotec.Customers.WebApi.V1.ApiModels.BillToModel, Jalnotec.Customers.Services.Parameters.UpdateBillToParameter>().ForMember(x => x.StateId, y => y.MapFrom<string>(x => x.State.Id)).ForMember(x => x.CountryId, y => y.MapFrom<string>(x => x.Country.Id)).ForMember(x => x.Attention, y => y.MapFrom<string>(x => x.Attention ?? x.ContactFullName));
            // This has the same shape as the bill-to map, with IsDropShip exposed as
            // OneTimeAddress and State and Country again left for the caller to fill.
            this.CreateMap<Jalnotec.Data.Entities.Customer, Jalnotec.Customers.WebApi.V1.ApiModels.ShipToModel>().ForMember(x => x.ContactFullName, y => y.MapFrom<string>(x => x.Attention)).ForMember(x => x.OneTimeAddress, y => y.MapFrom<bool>(x => x.IsDropShip)).ForMember(x => x.CustomerName, y => y.MapFrom<string>(x => x.FullName())).ForMember(x => x.FullAddress, y => y.MapFrom<string>(x => x.FullAddress())).ForMember(x => x.State, y => y.Ignore()).ForMember(x => x.Country, y => y.Ignore());
            // The add and update ship-to maps repeat the bill-to rules: State and Country reduce
            // to Id, and Attention falls back to ContactFullName.
            this.CreateMap<Jalnotec.Customers.WebApi.V1.ApiModels.ShipToModel, Jalnotec.Customers.Services.Parameters.AddShipToParameter>().ForMember(x => x.StateId, y => y.MapFrom<string>(x => x.State.Id)).ForMember(x => x.CountryId, y => y.MapFrom<string>(x => x.Country.Id)).ForMember(x => x.Attention, y => y.MapFrom<string>(x => x.Attention ?? x.ContactFullName));
            this.CreateMap<Jalnotec.Customers.WebApi.V1.ApiModels.ShipToModel, Jalnotec.Customers.Services.Parameters.UpdateShipToParameter>().ForMember(x => x.StateId, y => y.MapFrom<string>(x => x.State.Id)).ForMember(x => x.CountryId, y => y.MapFrom<string>(x => x.Country.Id)).ForMember(x => x.Attention, y => y.MapFrom<string>(x => x.Attention ?? x.ContactFullName));
            // With no member rules, cost-code members map by matching names.
            this.CreateMap<Jalnotec.Data.Entities.CustomerCostCode, Jalnotec.Customers.WebApi.V1.ApiModels.CostCodeModel>();
        }
    }
}
