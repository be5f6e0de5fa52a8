/*
 * Saves a new stored payment card for the current user. It copies the card and address fields from
 * the parameter into a new UserPaymentProfile. Depending on the configured payment iframe type, it
 * may first store the card with the payment gateway and take identifiers from the gateway's reply.
 * It then rejects a card that matches an existing one for the same user, inserts the profile,
 * clears the default flag on the user's other cards when this one is the default, and hands the
 * result to the next handler. SetUserProfile builds the gateway request, and GetLastFourDidgits
 * derives the fallback masked number.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddAccountPaymentProfileHandler
{
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [DependencyName("AddPaymentProfile")]
    public sealed class AddPaymentProfile : HandlerBase<AddAccountPaymentProfileParameter, AddAccountPaymentProfileResult>
    {
        /// <summary>
        /// Supplies the iframe type, the token scheme and the gateway name used on each call.
        /// </summary>
        private readonly PaymentSettings paymentSettings;
        private readonly IPaymentGatewayFactory paymentGatewayFactory;

        public AddPaymentProfile(PaymentSettings paymentSettings, IPaymentGatewayFactory paymentGatewayFactory)
        {
            this.paymentSettings = paymentSettings;
            this.paymentGatewayFactory = paymentGatewayFactory;
        }

        public override int Order => 500;

        public override AddAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, AddAccountPaymentProfileParameter parameter, AddAccountPaymentProfileResult result)
        {
            var repository = unitOfWork.GetRepository<UserPaymentProfile>();
            var userPaymentProfile = repository.Create();

            // The owner is the current site context user, not a value taken from the parameter.
            userPaymentProfile.UserProfileId = SiteContext.Current.UserProfileDto.Id;
            userPaymentProfile.Description = parameter.Description ?? string.Empty;
            userPaymentProfile.ExpirationDate = parameter.ExpirationDate;
            userPaymentProfile.CardType = parameter.CardType;
            userPaymentProfile.CardHolderName = parameter.CardHolderName;
            userPaymentProfile.CardIdentifier = parameter.CardIdentifier;
            // A supplied masked number wins. Otherwise the value becomes "***-" plus the digits
            // from GetLastFourDidgits, which are empty for iframe types other than
            // PaypalDeprecated and Sisow, giving just "***-".
            userPaymentProfile.MaskedCardNumber = parameter.MaskedCardNumber.IsNotBlank() ? parameter.MaskedCardNumber : "***-" + this.GetLastFourDidgits(parameter.CardIdentifier);
            userPaymentProfile.Address1 = parameter.Address1;
            userPaymentProfile.Address2 = parameter.Address2 ?? string.Empty;
            userPaymentProfile.Address3 = parameter.Address3 ?? string.Empty;
            userPaymentProfile.Address4 = parameter.Address4 ?? string.Empty;
            userPaymentProfile.City = parameter.City;
            userPaymentProfile.State = parameter.State;
            userPaymentProfile.PostalCode = parameter.PostalCode;
            userPaymentProfile.Country = parameter.Country;
            userPaymentProfile.IsDefault = parameter.IsDefault;
            userPaymentProfile.TokenScheme = this.paymentSettings.TokenExTokenScheme;
            
            // The three iframe branches compare the same setting, so at most one of them stores
            // the card with the gateway, and other types skip the gateway entirely.
            if(this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Xpapylo)
            {
                var paymentResult = SetUserProfile(unitOfWork, userPaymentProfile, parameter, result);
                if(!paymentResult.Success){
                    return this.CreateErrorServiceResult<AddAccountPaymentProfileResult>(result, SubCode.AccountPaymentProfileError, MessageProvider.Current.StorePaymentProfileFailed);
                }
                // For Xpapylo, the gateway's reply replaces the masked number, card identifier and
                // account identifier set above.
                userPaymentProfile.MaskedCardNumber = "***-" + paymentResult.MaskedCardNumber;
                userPaymentProfile.CardIdentifier = paymentResult.PaymentProfileId;
                userPaymentProfile.AccountIdentifier = paymentResult.CustomerProfileId;
            }
            
            // For ProfileTokenization only the success flag is used, and the profile keeps its
            // values from the parameter.
            if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.ProfileTokenization && !SetUserProfile(unitOfWork, userPaymentProfile, parameter, result).Success)
                return this.CreateErrorServiceResult<AddAccountPaymentProfileResult>(result, SubCode.AccountPaymentProfileError, MessageProvider.Current.StorePaymentProfileFailed);

            if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Sisow)
            {
                var storePaymentProfileResult = SetUserProfile(unitOfWork, userPaymentProfile, parameter, result);
                if (!storePaymentProfileResult.Success)
                    return this.CreateErrorServiceResult<AddAccountPaymentProfileResult>(result, SubCode.AccountPaymentProfileError, MessageProvider.Current.StorePaymentProfileFailed);

                // For Sisow only the account identifier is taken from the gateway reply.
                userPaymentProfile.AccountIdentifier = storePaymentProfileResult.CustomerProfileId;
            }

            // A card counts as a duplicate when masked number, owner, card type and expiration
            // date all match an existing row; this check runs after any gateway call above.
            if (repository.GetTable().Any(o => o.MaskedCardNumber == userPaymentProfile.MaskedCardNumber && o.UserProfileId == userPaymentProfile.UserProfileId && o.CardType == userPaymentProfile.CardType && o.ExpirationDate == userPaymentProfile.ExpirationDate))
                return this.CreateErrorServiceResult<AddAccountPaymentProfileResult>(result, SubCode.SavePaymentCardExists, MessageProvider.Current.SavedPayments_CardAlreadyExists);

            repository.Insert(userPaymentProfile);

            // Making this card the default unsets IsDefault on every other card of the same user,
            // and the new row is excluded by its Id.
            if (parameter.IsDefault)
                unitOfWork.GetRepository<UserPaymentProfile>().GetTable().Where(o => o.UserProfileId == userPaymentProfile.UserProfileId && o.Id != userPaymentProfile.Id).Each(o => o.IsDefault = false);

            result.UserPaymentProfile = userPaymentProfile;
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Builds the gateway store request and sends it to the gateway named in the payment
        /// settings. The request takes customer number, company and contact details from the
        /// current bill-to, the currency code from the current currency, and address and card
        /// fields from the parameter, with an empty customer profile id. The user email comes from
        /// the UserProfile loaded by the context user's id.
        /// </summary>
        private StorePaymentProfileResult SetUserProfile(IUnitOfWork unitOfWork, UserPaymentProfile userPaymentProfile, AddAccountPaymentProfileParameter parameter, AddAccountPaymentProfileResult result)
        {
            var userProfile = unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
            // ExpirationDate must be "month/year": "07/2027" gives month 7 and year 2027. A value
            // with no slash or with non-numeric parts throws instead of returning an error result.
            var month = int.Parse(parameter.ExpirationDate.Split('/')[0]);
            var year = int.Parse(parameter.ExpirationDate.Split('/')[1]);
            var paymentParameter = new StorePaymentProfileParameter
            {
                CustomerProfileId = string.Empty,
                CustomerNumber = SiteContext.Current.BillTo.Id.ToString(),
                CurrencyCode = SiteContext.Current.CurrencyDto.CurrencyCode,
                BillToAddress = new CreditCardAddressDto
                {
                    Company = SiteContext.Current.BillTo.CompanyName,
                    FirstName = SiteContext.Current.BillTo.FirstName,
                    LastName = SiteContext.Current.BillTo.LastName,
                    Email = SiteContext.Current.BillTo.Email,
                    Phone = SiteContext.Current.BillTo.Phone,
                    Address1 = parameter.Address1,
                    Address2 = parameter.Address2,
                    Country = parameter.Country,
                    PostalCode = parameter.PostalCode,
                    City = parameter.City
                },
                CreditCard = new CreditCardDto
                {
                    CardNumber = parameter.CardIdentifier,
                    ExpirationMonth = month,
                    ExpirationYear = year,
                    CardHolderName = parameter.CardHolderName,
                    SecurityCode = parameter.SecurityCode,
                    CardType = parameter.CardType
                },
                UserEmail = userProfile.Email
            };
            return this.paymentGatewayFactory.GetPaymentGateway(paymentSettings.Gateway).StorePaymentProfile(paymentParameter);
        }
        
        private string GetLastFourDidgits(string cardIdentifier)
        {
            // PaypalDeprecated takes the identifier's last four characters, so "4111111111111111"
            // gives "1111"; an identifier shorter than four characters makes Substring throw.
            if(this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.PaypalDeprecated)
                return cardIdentifier.Substring(cardIdentifier.Length - 4);

            // Sisow takes the third segment of a dashed identifier, so "x-y-1234" gives "1234";
            // without a dash it takes the last four characters.
            if(this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Sisow)
                return cardIdentifier.Contains('-') ? cardIdentifier.Split('-')[2] : cardIdentifier.Substring(cardIdentifier.Length - 4);
            
            return string.Empty;
        }
    }
}
