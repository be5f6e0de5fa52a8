/*
 * Sets up AutoMapper maps that turn account API models into service-layer parameters, and service
 * results, DTOs and data entities back into API models. Most maps copy members by matching names,
 * and only the members whose names or shapes differ are configured by hand. Every map is
 * registered in the constructor.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class AccountMapperProfile : AutoMapper.Profile
    {
        public AccountMapperProfile()
        {
            this.CreateMap<GetAccountSettingsResult, AccountSettingsModel>();
            // GetAccountResult keeps the user's fields under UserProfile, so each one is lifted
            // out by hand. IsApproved is the negation of IsLockedOut, so a locked-out account maps
            // to IsApproved false.
            this.CreateMap<GetAccountResult, AccountModel>()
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
            this.CreateMap<Data.Entities.UserProfile, AccountModel>();
            // Unlike the reverse maps, the string Id is not copied by name; it is converted with
            // ToCurrentOrGuid into the parameter's Id.
            this.CreateMap<AccountModel, UpdateAccountParameter>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id.ToCurrentOrGuid()));
            this.CreateMap<UpdateAccountResult, AccountModel>();
            this.CreateMap<AccountModel, AddAccountParameter>();
            // A non-null StartPage overrides Page. For example, StartPage 3 with Page 1 gives Page
            // 3, and a null StartPage with Page 2 gives Page 2.
            this.CreateMap<ApiModels.AccountCollectionParameter, GetAccountCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));
            this.CreateMap<ApiModels.AccountShipToModel, Services.Dtos.AccountShipToDto>();
            this.CreateMap<Services.Dtos.AccountShipToDto, ApiModels.AccountShipToModel>();
            // This uses the same StartPage-over-Page rule as the account collection map.
            this.CreateMap<ApiModels.AccountShipToCollectionParameter, GetAccountShipToCollectionParameter>()
                .ForMember(x => x.Page, y => y.MapFrom(x => x.StartPage ?? x.Page));
            // BillTo, ShipTo, Language, Currency and Personas are ignored, so this map leaves them
            // at their defaults. DeviceType becomes its enum name as a string. Persona takes the
            // Name of the first PersonaDtos entry, and First throws InvalidOperationException when
            // that sequence is empty.
            this.CreateMap<GetSessionResult, SessionModel>()
                .ForMember(x => x.BillTo, y => y.Ignore())
                .ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.Language, y => y.Ignore())
                .ForMember(x => x.Currency, y => y.Ignore())
                .ForMember(x => x.DeviceType, y => y.MapFrom(x => x.DeviceType.ToString()))
                .ForMember(x => x.Persona, y => y.MapFrom(x => x.PersonaDtos.First().Name))
                .ForMember(x => x.Personas, y => y.Ignore());
            this.CreateMap<AddSessionResult, SessionModel>();
            // Nested models are reduced to ids. BillToId is null only when BillTo is null.
            // ShipToId is also null when ShipTo has a blank Id, because a blank Id is checked
            // before ToGuid runs. LanguageId and CurrencyId are read straight from Language and
            // Currency.
            this.CreateMap<SessionModel, UpdateSessionParameter>()
                .ForMember(x => x.BillToId, y => y.MapFrom(x => x.BillTo == null ? (Guid?)null : x.BillTo.Id.ToGuid()))
                .ForMember(x => x.ShipToId, y => y.MapFrom(x => x.ShipTo == null || x.ShipTo.Id.IsBlank() ? (Guid?)null : x.ShipTo.Id.ToGuid()))
                .ForMember(x => x.PickUpWarehouseId, y => y.MapFrom(x => x.PickUpWarehouse == null ? (Guid?)null : x.PickUpWarehouse.Id))
                .ForMember(x => x.LanguageId, y => y.MapFrom(x => x.Language.Id))
                .ForMember(x => x.CurrencyId, y => y.MapFrom(x => x.Currency.Id));
            this.CreateMap<UpdateSessionResult, SessionModel>();
            this.CreateMap<Services.Dtos.AccountShipToDto, AccountShipToModel>();
            // Payment profiles map both ways between the entity and the API model.
            this.CreateMap<Data.Entities.UserPaymentProfile, AccountPaymentProfileModel>();
            this.CreateMap<GetAccountPaymentProfileResult, AccountPaymentProfileModel>();
            this.CreateMap<AccountPaymentProfileModel, Data.Entities.UserPaymentProfile>();
            this.CreateMap<AccountPaymentProfileModel, AddAccountPaymentProfileParameter>();
            this.CreateMap<AccountPaymentProfileModel, UpdateAccountPaymentProfileParameter>();
            this.CreateMap<AccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionParameter>();
            this.CreateMap<UpdateVmiUserResult, VmiUserModel>();
            this.CreateMap<VmiUserImportCollectionModel, ImportVmiUsersParameter>();
            // VMI import rows map both ways between the API model and the service DTO, so the
            // import collection maps on either side can convert their rows.
            this.CreateMap<VmiUserImportModel, Services.Dtos.VmiUserImportDto>();
            this.CreateMap<Services.Dtos.VmiUserImportDto, VmiUserImportModel>();
            this.CreateMap<ImportVmiUsersResult, VmiUserImportCollectionModel>();
        }
    }
}
