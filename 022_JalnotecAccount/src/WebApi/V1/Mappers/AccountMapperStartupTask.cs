/*
 * Registers the object maps between the account service layer's results, parameters and DTOs and
 * the version 1 Web API models when the application starts, then calls StaticMapper.Apply once at
 * the end. The mapped pairs cover accounts, ship-to addresses and sessions. Most maps copy
 * properties with matching names. The account map instead pulls its fields from the nested
 * UserProfile, and the session maps swap nested BillTo, ShipTo, Language and Currency objects for
 * their ids on the way into the service layer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Data.Entities;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    /// <summary>
    /// The attribute gives this startup task the order value 99 among startup tasks.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [BootStrapperOrder(99)]
    public class AccountMapperStartupTask : IStartupTask
    {
        /// <summary>
        /// Neither app nor config is used; registering maps through the StaticMapper alias is the
        /// only work done here. For example, a GetAccountResult whose UserProfile has IsLockedOut
        /// true maps to an AccountModel with IsApproved false. On the way back, SessionModel to
        /// UpdateSessionParameter gives a null ShipToId when ShipTo is null or its Id is blank, but
        /// checks BillTo only for null before calling ToGuid. In the opposite direction,
        /// GetSessionResult to SessionModel leaves those four nested members unset.
        /// </summary>
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // GetAccountSettingsResult
            Mapper.CreateMap<GetAccountSettingsResult, AccountSettingsModel>();

            // GetAccountResult
            Mapper.CreateMap<GetAccountResult, AccountModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.UserProfile.Id))
                .ForMember(x => x.UserName, y => y.MapFrom(x => x.UserProfile.UserName))
                .ForMember(x => x.Email, y => y.MapFrom(x => x.UserProfile.Email))
                .ForMember(x => x.IsGuest, y => y.MapFrom(x => x.UserProfile.IsGuest))
                .ForMember(x => x.FirstName, y => y.MapFrom(x => x.UserProfile.FirstName))
                .ForMember(x => x.LastName, y => y.MapFrom(x => x.UserProfile.LastName))
                .ForMember(x => x.IsApproved, y => y.MapFrom(x => !x.UserProfile.IsLockedOut))
                .ForMember(x => x.Approver, y => y.MapFrom(x => x.UserProfile.ApproverUserProfileName));

            // UserProfile
            Mapper.CreateMap<UserProfile, AccountModel>();

            // UpdateAccountParameter
            Mapper.CreateMap<AccountModel, UpdateAccountParameter>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id.ToCurrentOrGuid()));

            // UpdateAccountResult
            Mapper.CreateMap<UpdateAccountResult, AccountModel>();

            // AddAccountParameter
            Mapper.CreateMap<AccountModel, AddAccountParameter>();

            // GetAccountCollectionParameter
            Mapper.CreateMap<AccountCollectionParameter, GetAccountCollectionParameter>();

            // AccountShipToModel
            Mapper.CreateMap<AccountShipToModel, AccountShipToDto>();

            // AccountShipToDto
            Mapper.CreateMap<AccountShipToDto, AccountShipToModel>();

            // AccountShipToCollectionParameter
            Mapper.CreateMap<AccountShipToCollectionParameter, GetAccountShipToCollectionParameter>();

            // GetSessionResult
            Mapper.CreateMap<GetSessionResult, SessionModel>().ForMember(x => x.BillTo, y => y.Ignore()).ForMember(x => x.ShipTo, y => y.Ignore())
                .ForMember(x => x.Language, y => y.Ignore())
                .ForMember(x => x.Currency, y => y.Ignore())
                .ForMember(x => x.DeviceType, y => y.MapFrom(x => x.DeviceType.ToString()))
                .ForMember(x => x.Persona, y => y.MapFrom(x => x.Persona.Name));

            // AddSessionResult
            Mapper.CreateMap<AddSessionResult, SessionModel>();

            // UpdateSessionParameter
            Mapper.CreateMap<SessionModel, UpdateSessionParameter>()
                .ForMember(x => x.BillToId, y => y.MapFrom(x => x.BillTo == null ? (Guid?)null : x.BillTo.Id.ToGuid()))
                .ForMember(x => x.ShipToId, y => y.MapFrom(x => x.ShipTo == null || x.ShipTo.Id.IsBlank() ? (Guid?)null : x.ShipTo.Id.ToGuid()))
                .ForMember(x => x.LanguageId, y => y.MapFrom(x => x.Language.Id))
                .ForMember(x => x.CurrencyId, y => y.MapFrom(x => x.Currency.Id));

            // UpdateSessionResult
            Mapper.CreateMap<UpdateSessionResult, SessionModel>();

            // AccountShipToDto
            Mapper.CreateMap<AccountShipToDto, AccountShipToModel>();
            // Reached after the last CreateMap in this method.
            StaticMapper.Apply();
        }
    }
}
