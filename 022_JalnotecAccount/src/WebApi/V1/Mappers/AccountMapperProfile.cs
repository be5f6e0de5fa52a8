/*
 * Registers the AutoMapper type maps that the account API's mappers use to convert between API
 * models and service parameters, results and DTOs. Most maps copy same-named members. The custom
 * ones flatten the user profile into the account model, pick the page to request, and turn session
 * models into id-based update parameters. The type pairs that GetAccountMapper and
 * GetAccountCollectionMapper request through their object mapper match maps declared here.
 */
using AutoMapper;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using System;
using System.Linq;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class AccountMapperProfile : Profile
    {
        protected override void Configure()
        {
            CreateMap<GetAccountSettingsResult, AccountSettingsModel>();

            // The account result keeps user data on its UserProfile, so each account field is read
            // from there. IsApproved is the inverse of IsLockedOut, so a locked-out account maps
            // to IsApproved false. DefaultWarehouse is built with WarehouseModel.From rather than
            // by a registered map.
            CreateMap<GetAccountResult, AccountModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.UserProfile.Id))
                .ForMember(x => x.UserName, y => y.MapFrom(x => x.UserProfile.UserName))
                .ForMember(x => x.Email, y => y.MapFrom(x => x.UserProfile.Email))
                .ForMember(x => x.IsGuest, y => y.MapFrom(x => x.UserProfile.IsGuest))
                .ForMember(x => x.FirstName, y => y.MapFrom(x => x.UserProfile.FirstName))
                .ForMember(x => x.LastName, y => y.MapFrom(x => x.UserProfile.LastName))
                .ForMember(x => x.IsApproved, y => y.MapFrom(x => !x.IsLockedOut))
                .ForMember(x => x.ActivationStatus, y => y.MapFrom(x => x.UserProfile.ActivationStatus))
                .ForMember(x => x.LastLoginOn, y => y.MapFrom(x => x.UserProfile.LastLoginOn))
                .ForMember(x => x.DefaultFulfillmentMethod, y => y.MapFrom(x => x.UserProfile.DefaultFulfillmentMethod))
                .ForMember(x => x.DefaultWarehouseId, y => y.MapFrom(x => x.UserProfile.DefaultWarehouseId))
                .ForMember(x => x.DefaultWarehouse, y => y.MapFrom(x => Catalog.WebApi.V1.ApiModels.WarehouseModel.From(x.UserProfile.DefaultWarehouse)));

            CreateMap<UserProfile, AccountModel>();

            // Id goes through ToCurrentOrGuid rather than being copied directly.
            CreateMap<AccountModel, UpdateAccountParameter>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id.ToCurrentOrGuid()));
            CreateMap<UpdateAccountResult, AccountModel>();

            CreateMap<AccountModel, AddAccountParameter>();

            // A StartPage value wins over Page: with StartPage 3 and Page 1 the service parameter
            // asks for page 3, and with no StartPage it asks for page 1.
            CreateMap<AccountCollectionParameter, GetAccountCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));

            CreateMap<AccountShipToModel, AccountShipToDto>();
            CreateMap<AccountShipToDto, AccountShipToModel>();

            CreateMap<AccountShipToCollectionParameter, GetAccountShipToCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));

            // BillTo, ShipTo, Language, Currency and Personas are left unset by this map. Persona
            // takes the name of the first entry in PersonaDtos, so that list needs at least one
            // entry, since First throws on an empty sequence.
            CreateMap<GetSessionResult, SessionModel>()
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.Language, y => y.Ignore())
                .ForMember(x => x.Currency, y => y.Ignore())
                .ForMember(x => x.DeviceType, y => y.MapFrom(x => x.DeviceType.ToString()))
                .ForMember(x => x.Persona, y => y.MapFrom(x => x.PersonaDtos.First().Name))
                .ForMember(x => x.Personas, y => y.Ignore());

            CreateMap<AddSessionResult, SessionModel>();

            // Each related object becomes a nullable id. A missing BillTo or PickUpWarehouse gives
            // null, and so does a ShipTo that is missing or whose Id is blank per IsBlank. BillTo
            // and ShipTo ids are converted with ToGuid, while the warehouse Id is copied directly.
            CreateMap<SessionModel, UpdateSessionParameter>()
                .ForMember(
                    x => x.BillToId,
                    y => y.MapFrom(x => x.BillTo == null ? (Guid?)null : x.BillTo.Id.ToGuid()))
                .ForMember(
                    x => x.ShipToId,
                    y => y.MapFrom(
                        x => x.ShipTo == null || x.ShipTo.Id.IsBlank() ? (Guid?)null : x.ShipTo.Id.ToGuid()))
                .ForMember(
                    x => x.PickUpWarehouseId,
                    y => y.MapFrom(x => x.PickUpWarehouse == null ? (Guid?)null : x.PickUpWarehouse.Id))
                .ForMember(x => x.LanguageId, y => y.MapFrom(x => x.Language.Id))
                .ForMember(x => x.CurrencyId, y => y.MapFrom(x => x.Currency.Id));

            CreateMap<UpdateSessionResult, SessionModel>();

            CreateMap<AccountShipToDto, AccountShipToModel>();
            // Payment profiles map both ways between the stored UserPaymentProfile entity and the
            // API model, and from the model to the add and update parameters.
            CreateMap<UserPaymentProfile, AccountPaymentProfileModel>();
            CreateMap<GetAccountPaymentProfileResult, AccountPaymentProfileModel>();
            CreateMap<AccountPaymentProfileModel, UserPaymentProfile>();
            CreateMap<AccountPaymentProfileModel, AddAccountPaymentProfileParameter>();
            CreateMap<AccountPaymentProfileModel, UpdateAccountPaymentProfileParameter>();
            CreateMap<AccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionParameter>();

            // Vmi user import models and DTOs map in both directions, so an import request can
            // reach the service and its result can come back in the same collection model shape.
            CreateMap<UpdateVmiUserResult, VmiUserModel>();
            CreateMap<VmiUserImportCollectionModel, ImportVmiUsersParameter>();
            CreateMap<VmiUserImportModel, VmiUserImportDto>();
            CreateMap<VmiUserImportDto, VmiUserImportModel>();
            CreateMap<ImportVmiUsersResult, VmiUserImportCollectionModel>();
        }
    }
}
