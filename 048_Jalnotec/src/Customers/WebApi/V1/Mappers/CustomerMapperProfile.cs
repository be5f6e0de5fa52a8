/*
 * Sets up AutoMapper maps that turn Customer entities into bill-to and ship-to API models, and
 * those models into the add and update parameters used by the customer services. Some model
 * members are named differently from the entity's, or are built from extension methods such as
 * FullName and FullAddress. Others are ignored, so they keep their default values after mapping.
 * The four model-to-parameter maps share one rule: state and country objects are reduced to their
 * ids, and Attention falls back to the contact name.
 */
using AutoMapper;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Websites.WebApi.V1.ApiModels;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class CustomerMapperProfile : Profile
    {
        public CustomerMapperProfile()
        {
            // State, Country, ShipTos and CostCodes are ignored here, so a mapped BillToModel
            // comes back with those members unset.
            CreateMap<Customer, BillToModel>()
                .ForMember(x => x.ContactFullName, y => y.MapFrom(x => x.Attention))
                .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.FullName()))
                .ForMember(x => x.FullAddress, y => y.MapFrom(x => x.FullAddress()))
                .ForMember(x => x.CostCodeTitle, y => y.MapFrom(x => x.CostCodeDescription))
                .ForMember(x => x.State, y => y.Ignore())
                .ForMember(x => x.Country, y => y.Ignore())
                .ForMember(x => x.ShipTos, y => y.Ignore())
                .ForMember(x => x.CostCodes, y => y.Ignore());

            // If Attention is null, the model's ContactFullName is used instead. For example,
            // Attention null and ContactFullName "Pat Lee" gives the parameter the Attention "Pat
            // Lee".
            CreateMap<BillToModel, AddBillToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id))
                .ForMember(x => x.Attention, y => y.MapFrom(x => x.Attention ?? x.ContactFullName));

            // The rules are the same as for adding a bill-to, so both paths store the same state
            // id, country id and attention value.
            CreateMap<BillToModel, UpdateBillToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id))
                .ForMember(x => x.Attention, y => y.MapFrom(x => x.Attention ?? x.ContactFullName));

            // IsDropShip on the customer becomes OneTimeAddress on the model. State and Country
            // are ignored, just as in the bill-to map.
            CreateMap<Customer, ShipToModel>()
                .ForMember(x => x.ContactFullName, y => y.MapFrom(x => x.Attention))
                .ForMember(x => x.OneTimeAddress, y => y.MapFrom(x => x.IsDropShip))
                .ForMember(x => x.CustomerName, y => y.MapFrom(x => x.FullName()))
                .ForMember(x => x.FullAddress, y => y.MapFrom(x => x.FullAddress()))
                .ForMember(x => x.State, y => y.Ignore())
                .ForMember(x => x.Country, y => y.Ignore());

            CreateMap<ShipToModel, AddShipToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id))
                .ForMember(x => x.Attention, y => y.MapFrom(x => x.Attention ?? x.ContactFullName));

            CreateMap<ShipToModel, UpdateShipToParameter>()
                .ForMember(x => x.StateId, y => y.MapFrom(x => x.State.Id))
                .ForMember(x => x.CountryId, y => y.MapFrom(x => x.Country.Id))
                .ForMember(x => x.Attention, y => y.MapFrom(x => x.Attention ?? x.ContactFullName));

            // No member is configured here, so members are matched by name alone.
            CreateMap<CustomerCostCode, CostCodeModel>();
        }
    }
}
