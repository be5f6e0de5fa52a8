/*
 * Fills the bill-to part of an address field result for the current request's website. It reads
 * the website's stored field settings, translates each field's label and copies its visibility
 * into a new display collection. It then passes the result on to the next handler in the chain.
 * Guest users get the email field shown whatever the website setting says. The ship-to handler
 * does the same work but writes to a different result property, so the two do not overwrite each
 * other.
 */
namespace Jalnotec.Websites.Services.Handlers.GetAddressFieldCollectionHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Dtos;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetBillToAddressFields")]
    public sealed class GetBillToAddressFields : HandlerBase<GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult>
    {
        /// <summary>
        /// Used only by TranslateDisplayName to turn each stored label into its translated form.
        /// </summary>
        private readonly IEntityTranslationService _entityTranslationService;

        public GetBillToAddressFields(IEntityTranslationService entityTranslationService)
        {
            _entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Fixed at 500, below the ship-to handler's 600. The two handlers fill separate properties
        /// of the same result, so this value only sets their order in the chain.
        /// </summary>
        public override int Order
        {
            get { return 500; }
        }

        public override GetAddressFieldCollectionResult Execute(
            Core.Interfaces.Data.IUnitOfWork unitOfWork,
            GetAddressFieldCollectionParameter parameter,
            GetAddressFieldCollectionResult result)
        {
            // Reads the settings for the website in the current SiteContext. Every one of the
            // fifteen field objects must be non-null, because the initializer below reads each one
            // without a check.
            var addressFields = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);

            // Replaces any existing BillToAddressFields on the result. Each entry takes its
            // translated label and its visibility flag from the matching stored field.
            result.BillToAddressFields = new AddressFieldDisplayCollectionDto
            {
                FirstName = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.FirstName), addressFields.FirstName.IsVisible),
                LastName = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.LastName), addressFields.LastName.IsVisible),
                CompanyName = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.CompanyName), addressFields.CompanyName.IsVisible),
                Attention = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Attention), addressFields.Attention.IsVisible),
                Address1 = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Address1), addressFields.Address1.IsVisible),
                Address2 = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Address2), addressFields.Address2.IsVisible),
                Address3 = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Address3), addressFields.Address3.IsVisible),
                Address4 = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Address4), addressFields.Address4.IsVisible),
                City = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.City), addressFields.City.IsVisible),
                State = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.State), addressFields.State.IsVisible),
                PostalCode = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.PostalCode), addressFields.PostalCode.IsVisible),
                Country = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Country), addressFields.Country.IsVisible),
                Phone = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Phone), addressFields.Phone.IsVisible),
                Email = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Email), addressFields.Email.IsVisible),
                Fax = new AddressFieldDisplayDto(TranslateDisplayName(addressFields.Fax), addressFields.Fax.IsVisible)
            };

            // With no user profile, ?.IsGuest gives null and ?? false turns that into false, so
            // visibility stays as configured. For example, if the website hides Email, a guest
            // sees it (true) while a signed-in non-guest does not (false).
            if (SiteContext.Current.UserProfileDto?.IsGuest ?? false)
            {
                result.BillToAddressFields.Email.IsVisible = true;
            }

            // Hands the filled result on and returns whatever the rest of the chain returns, so
            // later handlers can still add to or change it.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Copies only Id and DisplayName into a new BillToAddressField, so the translation service
        /// sees the field's identity and default label under the bill-to entity type. The ship-to
        /// handler copies the same two values into ShipToAddressField instead.
        /// </summary>
        private string TranslateDisplayName(IAddressFieldBase addressField)
        {
            var dynamicEntity = new BillToAddressField
            {
                Id = addressField.Id,
                DisplayName = addressField.DisplayName
            };

            // The lambda names DisplayName as the property to translate on the temporary entity.
            return _entityTranslationService.TranslateProperty(dynamicEntity, field => field.DisplayName);
        }
    }
}
