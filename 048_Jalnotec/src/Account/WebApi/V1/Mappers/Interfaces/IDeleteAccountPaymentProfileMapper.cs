/*
 * Fixes the web API mapper types for removing a payment profile: an AccountPaymentProfileParameter
 * comes in, RemoveAccountPaymentProfileParameter and its result pass through the service, and an
 * AccountPaymentProfileModel goes out.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;
    using System.Net.Http;

    public interface IDeleteAccountPaymentProfileMapper : IWebApiMapper<AccountPaymentProfileParameter, RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult, AccountPaymentProfileModel>
    {
    }
}
