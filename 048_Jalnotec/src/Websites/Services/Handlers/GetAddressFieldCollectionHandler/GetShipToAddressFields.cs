/*
 * Fills the ship-to part of an address field result for the current request's website. It loads
 * the website's ship-to field settings, builds a display collection of translated labels and
 * configured visibility flags, and then hands the result to the next handler. Unlike the bill-to
 * handler, it applies no guest override, so the Email visibility here is exactly the website
 * setting. It writes only ShipToAddressFields and leaves the bill-to data untouched.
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

    [DependencyName("GetShipToAddressFields")]
    public sealed class GetShipToAddressFields : HandlerBase<GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult>
    {
        /// <summary>
        /// Used by TranslateDisplayName to localize each ship-to label.
        /// </summary>
        private readonly IEntityTranslationService _entityTranslationService;

        public GetShipToAddressFields(IEntityTranslationService entityTranslationService)
        {
            _entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Returns 600, after the bill-to handler's 500. Changing it only moves this step within
        /// the chain, because the two steps write to different result properties.
        /// </summary>
        public override int Order
        {
            get { return 600; }
        }

        public override GetAddressFieldCollectionResult Execute(
            Core.Interfaces.Data.IUnitOfWork unitOfWork,
            GetAddressFieldCollectionParameter parameter,
            GetAddressFieldCollectionResult result)
        {
            // Looks up settings by the Id of the website in SiteContext.Current. No field is
            // checked for null, so each of the fifteen must be present.
            var addressFields = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);

            // Builds a fresh collection and overwrites any earlier ShipToAddressFields. The
            // visibility flags are copied as they are, with no per-user change.
            result.ShipToAddressFields = new AddressFieldDisplayCollectionDto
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

            // Passes the result down the chain and returns the chain's result rather than ending
            // here.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Wraps the field's Id and DisplayName in a ShipToAddressField, so the translation lookup
        /// runs against the ship-to entity type and not the bill-to one.
        /// </summary>
        private string TranslateDisplayName(IAddressFieldBase addressField)
        {
            var dynamicEntity = new ShipToAddressField
            {
                Id = addressField.Id,
                DisplayName = addressField.DisplayName
            };

            // Selects DisplayName as the property whose translated value comes back.
            return _entityTranslationService.TranslateProperty(dynamicEntity, field => field.DisplayName);
        }
    }
}
